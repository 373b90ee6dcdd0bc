/*
 * View model for tool assignments: a receiving flag, editable assignment records and grid rows
 * from the view. The constructor sets these to false and empty lists, so a new model holds no null
 * lists.
 */
using System.Collections.Generic;

namespace bravator.Models
{
    public class ToolAssignmentModel
    {
        public bool IsReceiving { get; set; }

        public List<ToolAssignment> ToolAssignmentRecords { get; set; }

        public List<vw_ToolAssignment> ToolAssignmentGrid { get; set; }

        public ToolAssignmentModel()
        {
            IsReceiving = false;

            ToolAssignmentRecords = new List<ToolAssignment>();

            ToolAssignmentGrid = new List<vw_ToolAssignment>();
        }
    }
}
