/*
 * MAINTAINS THE ORDERED LIST OF READINGS UNDER A POINT BY VALIDATING AND APPLYING SINGLE-COLUMN
 * EDITS AND BY ADDING, CLONING AND DELETING READINGS. ORDINALS ARE KEPT AS A GAPLESS 1..N SEQUENCE
 * OVER ACTIVE, NON-DELETED READINGS: ADD AND CLONE RENUMBER THE LIST AND OPEN A SLOT THROUGH
 * PrepareForInsert BEFORE INSERTING, AND DELETE RENUMBERS AFTERWARDS. CLONE AND DELETE ALSO
 * REWRITE THE UUT SAMPLE COUNT ON THE POINT'S STATISTIC ROW FROM THE ACTIVE READING COUNT. UPDATE,
 * ADD AND CLONE TURN EXCEPTIONS INTO AN ERROR MESSAGE PLUS A FALSE OR -1 RESULT.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using bravator.Models;

namespace bravator.Helpers
{
    public class PointReadingHelper
    {
        /// <summary>
        /// RETURNS AN EMPTY STRING WHEN THE VALUE PASSES PointHelper VALIDATION, OTHERWISE THE
        /// MESSAGE THAT VALIDATION PRODUCED.
        /// </summary>
        public static string ValidatePointReadingData(string columnInfo, string newVal)
        {
            string result = string.Empty;
            if (!PointHelper.ValidateNewEntry(newVal, columnInfo, out result))
                return result;

            return string.Empty;
        }

        public static bool UpdatePointReadingData(decimal nPointUID, 
                                                  string columnInfo, 
                                                  string newVal, 
                                                  decimal nPointReadingUID, 
                                                  out string errorMessage)
        {
            errorMessage = string.Empty;
            string sqlStatement = string.Empty;
            int count = 0;
            using (SqlConnection conn = new SqlConnection(SqlHelper.ConnectionString))
            {
                conn.Open();

                // AN EMPTY OR BLANK STATEMENT MEANS NO UPDATE COULD BE BUILT; errorMessage THEN
                // HOLDS WHATEVER GetUpdateStatement SET AND THE METHOD RETURNS FALSE.
                sqlStatement = PointHelper.GetUpdateStatement(conn, columnInfo, newVal, nPointReadingUID, nPointUID, -1, out errorMessage);
                if (sqlStatement.Trim().Length == 0)
                    return false;

                try
                {
                    using (SqlCommand cmd = new SqlCommand(sqlStatement, conn))
                        count = cmd.ExecuteNonQuery();

                    // THE AUDIT REASON IS WRITTEN ONLY IF THE COMMAND DID NOT THROW, EVEN WHEN IT
                    // AFFECTED ZERO ROWS.
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings");
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                }
            }
            // TRUE ONLY WHEN AT LEAST ONE ROW CHANGED; AFTER AN EXCEPTION count STAYS 0, SO THE
            // RESULT IS FALSE.
            return count > 0;
        }

        public static decimal AddPointReading(decimal nPointUID, int nReadingOrdinal, out string errorMessage)
        {
            errorMessage = string.Empty;
            decimal nPointReadingUID = -1;

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                // A ZERO OR NEGATIVE ORDINAL BECOMES "END OF LIST"; A POSITIVE ONE IS KEPT AND
                // LATER READINGS ARE SHIFTED TO MAKE ROOM.
                nReadingOrdinal = PrepareForInsert(db, nPointUID, nReadingOrdinal);

                try
                {
                    PointReading pr = new PointReading();
                    pr.nPointUID = nPointUID;
                    pr.nPointReadingUID = -1;
                    pr.nReadingOrdinal = nReadingOrdinal;
                    pr.Insert(db);
                    // THE NEW READING'S UID IS READ BACK FROM THE OBJECT AFTER Insert AND
                    // RETURNED; -1 SIGNALS FAILURE.
                    nPointReadingUID = pr.nPointReadingUID;
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings");
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return -1;
                }

                return nPointReadingUID;
            }
        }

        public static decimal ClonePointReading(decimal nPointUID, decimal nPointReadingToCloneUID, int nReadingOrdinal, out string errorMessage)
        {
            errorMessage = string.Empty;
            decimal nPointReadingUID = -1;

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                nReadingOrdinal = PrepareForInsert(db, nPointUID, nReadingOrdinal);

                try
                {
                    // THE READING BEING CLONED SUPPLIES ALL FIELD VALUES; ONLY POINT, UID AND
                    // ORDINAL ARE OVERWRITTEN BEFORE INSERT. AN UNKNOWN UID RETURNS -1 WITH NO
                    // ERROR MESSAGE.
                    PointReading pr = db.PointReadings.SingleOrDefault(x => x.nPointReadingUID == nPointReadingToCloneUID);   // baseline object
                    if (pr == null)
                        return -1;

                    pr.nPointUID = nPointUID;
                    pr.nPointReadingUID = -1;
                    pr.nReadingOrdinal = nReadingOrdinal;
                    pr.Insert(db);
                    nPointReadingUID = pr.nPointReadingUID;

                    // THE CLONE CHANGES THE NUMBER OF ACTIVE READINGS, SO THE STATISTIC ROW'S UUT
                    // SAMPLE COUNT IS RECOMPUTED HERE.
                    UpdateUutSampleCount(db, nPointUID);
                }
                catch (Exception ex)
                {
                    errorMessage = ex.Message;
                    return -1;
                }

                return nPointReadingUID;
            }
        }

        public static bool DeletePointReading(decimal nPointReadingUID)
        {
            bool fReturn = false;
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                decimal nPointUID = -1;

                PointReading pr = PointReading.Retrieve(nPointReadingUID, db);
                if (pr != null)
                {
                    nPointUID = pr.nPointUID;
                    // SUCCESS IS REPORTED WHEN Delete RETURNS 0; AN UNKNOWN READING UID LEAVES
                    // fReturn FALSE.
                    fReturn = pr.Delete() == 0;
                    AuditModel.UpdateReason(null, NorbetraUser.CurrentUser.nUserUID, "PointReadings");
                }

                // RENUMBERING CLOSES THE GAP LEFT BY THE DELETED READING, E.G. ORDINALS 1,3,4
                // BECOME 1,2,3.
                if (nPointUID > -1)
                    ResequencePointReadings(db, nPointUID);

                // SAMPLE STATISTIC COUNT MUST BE BASED ON ACTIVE POINT READINGS
                UpdateUutSampleCount(db, nPointUID);
            }

            return fReturn;
        }

        /// <summary>
        /// RETURNS THE ORDINAL THE NEW READING MUST USE, AFTER NORMALISING THE LIST AND SHIFTING
        /// EXISTING READINGS WHERE NEEDED.
        /// </summary>
        private static int PrepareForInsert(NorbetraWebDataContext db, decimal nPointUID, int nReadingOrdinal)
        {
            ResequencePointReadings(db, nPointUID);

            // AT THIS POINT THE PROPOSED ORDINAL MUST BE FIT INTO THE
            // EXISTING LIST: EVERY READING AT OR AFTER THE PROPOSED ORDINAL
            // IS SHIFTED UP BY ONE. WITHOUT A PROPOSED ORDINAL THE NEW
            // READING GOES TO THE END OF THE LIST.

            var pointReadings = db.PointReadings.Where(pr => pr.nPointUID == nPointUID &&
                                                          pr.lDeleted == 0 &&
                                                          pr.lActive != 0).OrderByDescending(pr => pr.nReadingOrdinal);
            // WORKED EXAMPLE: READINGS AT 1,2,3 AND A PROPOSED ORDINAL OF 2 LEAVE 1, MOVE 3 TO 4
            // AND 2 TO 3, AND THE NEW READING TAKES 2. A PROPOSED ORDINAL OF 5 SHIFTS NOTHING AND
            // IS RETURNED AS 5.
            if (nReadingOrdinal > 0)
            {
                foreach (PointReading pr in pointReadings)
                {
                    if ((pr.nReadingOrdinal >= nReadingOrdinal) && (pr.nReadingOrdinal.HasValue))
                    {
                        pr.nReadingOrdinal++;
                        pr.Update(db);
                    }
                }
            }
            else
            {
                // THE QUERY IS RE-EVALUATED HERE; WITH THREE ACTIVE READINGS THE NEW ONE GETS
                // ORDINAL 4, AND AN EMPTY LIST GIVES 1.
                nReadingOrdinal = pointReadings.Count() + 1;
            }
            return nReadingOrdinal;
        }

        /// <summary>
        /// RENUMBERS ACTIVE, NON-DELETED READINGS 1..N IN THEIR CURRENT ORDINAL ORDER, E.G. 2,5,9
        /// BECOME 1,2,3; INACTIVE OR DELETED READINGS KEEP THEIR ORDINALS.
        /// </summary>
        private static void ResequencePointReadings(NorbetraWebDataContext db, decimal nPointUID)
        {
            int i = 1;
            var pointReadings = db.PointReadings.Where(pr => pr.nPointUID == nPointUID &&
                                                          pr.lDeleted == 0 &&
                                                          pr.lActive != 0).OrderBy(pr => pr.nReadingOrdinal);
            foreach (PointReading pr in pointReadings)
            {
                // EACH READING IS SAVED INDIVIDUALLY, SO ONE UPDATE IS ISSUED PER ACTIVE READING
                // EVEN WHEN ITS ORDINAL IS UNCHANGED.
                pr.nReadingOrdinal = i++;
                pr.Update(db);
            }    
        }

        private static int CountActivePointReadings(NorbetraWebDataContext db, decimal nPointUID)
        {
            int nPointReadingsCount = db.PointReadings.Where(r => r.nPointUID == nPointUID && 
                                                            r.lActive != 0 && r.lDeleted == 0).Count();

            return nPointReadingsCount;
        }

        /// <summary>
        /// RETURNS FALSE WHEN THE POINT HAS NO STATISTIC ROW; OTHERWISE THE RESULT OF SAVING THE
        /// NEW COUNT.
        /// </summary>
        private static bool UpdateUutSampleCount(NorbetraWebDataContext db, decimal nPointUID)
        {
            int nPointReadingsCount = CountActivePointReadings(db, nPointUID);

            var statisticRows = db.PointStatistics.Where(s => s.nPointUID == nPointUID);
            if (statisticRows.Any())
            {
                // ONLY THE FIRST MATCHING STATISTIC ROW IS UPDATED IF THE POINT HAS SEVERAL.
                PointStatistic statistic = statisticRows.First();
                statistic.nNumberOfSamplesUUT = nPointReadingsCount;
                return statistic.Update(db);
            }
            return false;
        }
    }
}
