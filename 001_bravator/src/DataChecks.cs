using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Web;
using Jurassic;
using bravator.Models;

namespace bravator
{
    public class DataChecks
    {
        public static void ExecuteValidationScript(MetTrackModel model, System.Web.Mvc.ModelStateDictionary state)
        {
        }

        private static void ExecuteValidationScript(MetTrackModel model, System.Web.Mvc.ModelStateDictionary state, string script) {
        }

        /// <summary>
        /// Serializes the first table of the data set as a JSON array with one object per row,
        /// keyed by column name. It then evaluates the text in the given engine, so script code
        /// receives real objects. An empty table yields "[]", and a data set with no tables throws.
        /// </summary>
        private static object convertToJSON(ScriptEngine scriptEngine, DataSet ds) {
            StringBuilder sb = new StringBuilder();
            sb.Append("[");

            // get row and column count of the result dataset for iteration
            int rowCount = ds.Tables[0].Rows.Count;
            int columnCount = ds.Tables[0].Columns.Count;

            // loop through each row of the result dataset and build the object string
            for (int i = 0; i < rowCount; i++)
            {
                DataRow row = ds.Tables[0].Rows[i];
                sb.Append("{");

                // loop through each column and get property/value pair for column name and cell value
                for (int j = 0; j < columnCount; j++)
                {
                    DataColumn column = ds.Tables[0].Columns[j];
                    string propertyName = column.ColumnName;
                    // Every cell is emitted as a JSON string, so numeric and date columns reach
                    // the script as text, not as numbers or dates.
                    string propertyValue = row[propertyName].ToString();

                    // append the name/value pair to the object string
                    sb.Append(string.Format("\"{0}\":\"{1}\"", HttpUtility.JavaScriptStringEncode(propertyName), HttpUtility.JavaScriptStringEncode(propertyValue)));

                    // decide if comma separation needed
                    if (j < columnCount - 1) { sb.Append(","); }
                }

                sb.Append("}");

                // decide if comma separation needed
                if (i < rowCount - 1) { sb.Append(","); }
            }

            sb.Append("]");

            return scriptEngine.Evaluate(sb.ToString());
        }

        [Serializable]
        private sealed class ScriptAbortedException : Exception
        {
        }

        private static Dictionary<string, string> cachedScripts = new Dictionary<string, string>();

        public const string GENERAL_FAILURE = "GENERAL_VALIDATION_ERROR";
        public const string SET_FOCUS = "SET_FOCUS";
        public const string PROCESSED_MODEL = "PROCESSED_MODEL";
        
     }
}
