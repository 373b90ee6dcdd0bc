/*
 * Declares a delegate type for callbacks that receive an open SQL data reader.
 */
using System.Data.SqlClient;

namespace MetTeam_Mobile.Helpers
{
    public delegate void ReaderEvent(SqlDataReader reader);
}
