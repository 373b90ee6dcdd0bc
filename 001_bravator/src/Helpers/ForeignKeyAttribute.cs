#region

using System;

#endregion

namespace bravator.Helpers
{
    /// <summary>
    /// Defines the foreignkey attributes used to define the controller and table values for looking up a foreign key record id. 
    /// </summary>
    [AttributeUsage( AttributeTargets.Field | AttributeTargets.Property )]
    public class ForeignKeyAttribute : Attribute
    {
        /// <summary>
        /// Stored exactly as passed, in constructor order: controller, table, column. None of them
        /// is checked for null.
        /// </summary>
        public string Controller;
        public string Table;
        public string Column;
        public ForeignKeyAttribute(string Controller, string Table, string Column)
        {
            this.Controller = Controller;
            this.Table = Table;
            this.Column = Column;
        }
    }
}
