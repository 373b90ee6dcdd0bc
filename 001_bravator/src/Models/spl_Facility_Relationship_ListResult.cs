/*
 * Holds one row of a facility-relationship query: the Column attributes map facility id, name,
 * level, parent id and active flag to LINQ to SQL result columns. Rows become a tree in memory
 * through Children, which AddChild fills by matching each item's nParentFacilityUID against
 * facility ids already in the tree. Parents must be added before their descendants, because an
 * item whose parent is not yet present is not attached.
 */
namespace bravator.Models
{
	using System.Data.Linq.Mapping;
    using System.Collections.Generic;
    
    public class spl_Facility_Relationship_ListResult
    {
        #region Properties
        private decimal _nFacilityUID;
        [Column( Storage = "_nFacilityUID", DbType = @"decimal NOT NULL", CanBeNull = false ) ]
        public decimal nFacilityUID
        {
            get
            {
                return this._nFacilityUID;
            }
            set
            {
                if( this._nFacilityUID != value )
                {
                    this._nFacilityUID = value;
                }
            }
        }
        private string _cFacilityName;
        [Column( Storage = "_cFacilityName", DbType = @"varchar(100)" ) ]
        public string cFacilityName
        {
            get
            {
                return this._cFacilityName;
            }
            set
            {
                if( this._cFacilityName != value )
                {
                    this._cFacilityName = value;
                }
            }
        }
        private int? _Level;
        [Column( Storage = "_Level", DbType = @"int" ) ]
        public int? Level
        {
            get
            {
                return this._Level;
            }
            set
            {
                // Comparing HasValue as well as the value keeps null and 0 distinct, so changing
                // null to 0 still stores the new value.
                if( (this._Level.GetValueOrDefault() != value.GetValueOrDefault()) || (this._Level.HasValue != value.HasValue) )
                {
                    this._Level = value;
                }
            }
        }

        /// <summary>
        /// Has no Column attribute, so it is never filled from the query; it stays null until
        /// AddChild or the setter assigns it.
        /// </summary>
        private List<spl_Facility_Relationship_ListResult> _Children;
        public List<spl_Facility_Relationship_ListResult> Children
        {
            get
            {
                return this._Children;
            }
            set
            {
                this._Children = value;
            }
        }

        private decimal? _nParentFacilityUID;
        [Column(Storage = "_nParentFacilityUID", DbType = @"Decimal(18,2)")]
        public decimal? nParentFacilityUID
        {
            get
            {
                return this._nParentFacilityUID;
            }
            set
            {
                if ((this._nParentFacilityUID.GetValueOrDefault() != value.GetValueOrDefault()) || (this._nParentFacilityUID.HasValue != value.HasValue))
                {
                    this._nParentFacilityUID = value;
                }
            }
        }
        #endregion
        #region Collections and Lookup Members

        #endregion
        /// <summary>
        /// Attaches item under the node whose nFacilityUID equals item.nParentFacilityUID; a null
        /// parent id matches nothing.
        /// </summary>
        public void AddChild( spl_Facility_Relationship_ListResult item )
        {
            if (this._Children == null)
            {
                this._Children = new List<spl_Facility_Relationship_ListResult>();
            }
           decimal? nParentUID = item.nParentFacilityUID;
           
           // Example: on root id 1, an item with parent 1 is added straight to the root's
           // Children.
           if (nParentUID == nFacilityUID && nParentUID != null)
            {
               this._Children.Add(item);
               return;
            }
           foreach (spl_Facility_Relationship_ListResult child in _Children)
            {
                // Nodes that already have a Children list are searched recursively, and the loop
                // goes on to the remaining siblings.
                if (child.Children != null)
                {
                    child.AddChild(item);
                    continue;
                }
               nParentUID = item.nParentFacilityUID;
               // Example: the root holds child A (id 5) with no Children; an item with parent 5
               // gets a new list on A and is added there.
               if ( nParentUID == child.nFacilityUID &&  nParentUID != null )
                {
                    if (child.Children == null)
                    {
                        child.Children =new List<spl_Facility_Relationship_ListResult>();
                    }
                    child.Children.Add(item);
                    return;
                }
            }
            // If no node matched, item is dropped without an error.
            return;
        }
        private int _lActive;
        [Column( Storage = "_lActive", DbType = @"int NOT NULL", CanBeNull = false ) ]
        public int lActive
        {
            get
            {
                return this._lActive;
            }
            set
            {
                if( this._lActive != value )
                {
                    this._lActive = value;
                }
            }
        }
    }
}
