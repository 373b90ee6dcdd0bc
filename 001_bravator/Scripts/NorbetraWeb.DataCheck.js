// The data checks' script environment on the server (DataCheckHelper.ExecuteRunnable runs this file first, then
// sets the globals a check reads: Model (the record as JSON text, in an array), recordID, appVersion, and the
// functions pass, fail, ExecuteSQL, UpdateRecipients and SafeNull; the screen hooks such as alert and SetValue
// do nothing there). A check's code ends by calling pass() or fail().
