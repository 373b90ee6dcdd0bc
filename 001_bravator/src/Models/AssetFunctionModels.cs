/*
 * Defines view-model holders and a row type for an asset relationship query. The row type's LINQ
 * to SQL column attributes map each result column onto a private backing field. Rows can be built
 * into a tree: a caller takes a root row and passes further rows to AddChild, which attaches each
 * one under the node whose nAssetUID equals its nParentUID. Parents must be added before their
 * descendants, because a row whose parent is not yet in the tree is silently dropped.
 */
using System;
using System.Collections.Generic;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    public class AssetEditModel
    {
        public Asset Asset { get; set; }
        public Type Type { get; set; }
    }

    public class CustomerRecallModel
    {
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public string Mode { get; set; }
    }

    public class spl_Asset_Relationship_ListResult
    {
        private decimal _nAssetUID;
        private string _cBarcode;
        private int? _Level;
        private decimal? _nParentUID;
        private int _lActive;

        /// <summary>
        /// Null until AddChild is first called on this node, so code that reads the tree must allow
        /// a node with no list.
        /// </summary>
        public List<spl_Asset_Relationship_ListResult> Children { get; set; }

        public void AddChild(spl_Asset_Relationship_ListResult item)
        {
            if (this.Children == null)
            {
                this.Children = new List<spl_Asset_Relationship_ListResult>();
            }

            // Direct match: under root 1, a row with nParentUID 1 is appended here.
            if (item.nParentUID == this.nAssetUID)
            {
                this.Children.Add(item);
            }
            else
            {
                // Otherwise the search moves downward. A child that already has a list is searched
                // recursively, and the loop goes on. A leaf child is checked directly, and the
                // loop stops at the first match. Example: root 1 holds A(2). A row with parent 2
                // makes A.Children [B]. A row with parent 9 matches nothing and is not stored.
                foreach (spl_Asset_Relationship_ListResult child in this.Children)
                {
                    if (child.Children != null)
                    {
                        child.AddChild(item);
                    }
                    else
                    {
                        if (item.nParentUID == child.nAssetUID)
                        {
                            if (child.Children == null)
                            {
                                child.Children = new List<spl_Asset_Relationship_ListResult>();
                            }
                            child.Children.Add(item);
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each setter writes its field only when the value differs, and nothing else happens on
        /// assignment.
        /// </summary>
        [Column(Storage = "_nAssetUID", DbType = "Decimal(18,0) NOT NULL", CanBeNull = false)]
        public decimal nAssetUID
        {
            get { return this._nAssetUID; }
            set
            {
                if (this._nAssetUID != value)
                {
                    this._nAssetUID = value;
                }
            }
        }

        [Column(Storage = "_cBarcode", DbType = "NVarChar(100)")]
        public string cBarcode
        {
            get { return this._cBarcode; }
            set
            {
                if (this._cBarcode != value)
                {
                    this._cBarcode = value;
                }
            }
        }

        [Column(Storage = "_Level", Name = "[Level]", DbType = "Int")]
        public int? Level
        {
            get { return this._Level; }
            set
            {
                if (this._Level != value)
                {
                    this._Level = value;
                }
            }
        }

        [Column(Storage = "_nParentUID", DbType = "Decimal(18,0)")]
        public decimal? nParentUID
        {
            get { return this._nParentUID; }
            set
            {
                if (this._nParentUID != value)
                {
                    this._nParentUID = value;
                }
            }
        }

        [Column(Storage = "_lActive", DbType = "Int NOT NULL", CanBeNull = false)]
        public int lActive
        {
            get { return this._lActive; }
            set
            {
                if (this._lActive != value)
                {
                    this._lActive = value;
                }
            }
        }
    }
}
