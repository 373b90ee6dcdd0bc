using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using System.Web;
using System.Web.Mvc;
using System.Web.Routing;
using Newtonsoft.Json;
using bravator.Helpers;
using bravator.Json;

namespace bravator.Models
{
    /// <summary>
    /// All models used in the MetTrack RIA should inherit from this class
    /// </summary>
    public abstract class MetTrackModel : INotifyPropertyChanging, INotifyPropertyChanged
    {
        public enum StampType {
            AddStamp,
            UpdateStamp,
        }

        // A shared instance to something that has nothing
        static System.ComponentModel.PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

        /// <summary>
        /// Unless re-defined with a column attribute, this field will be used to identify the model. This should be the name of the table the model references.
        /// </summary>
        public abstract string TableName { get; }
        /// <summary>
        /// Primary key name for the table that this model references. Usually UID, but has been overridden at times
        /// </summary>
        public abstract string PrimaryKeyName { get; }
        /// <summary>
        /// The getter should return the primary key of the model. (It's a decimal.)
        /// </summary>
        public abstract decimal PrimaryKey { get; }
        /// <summary>
        /// This function represents a low level database INSERT that is called by the Insert() method.
        /// </summary>
        /// <param name="db">A database instance to use. Caller is responsible to allocate and destroy this object. The inserted object will stay in this context.</param>
        /// <returns>The UID of the newly inserted row</returns>
        internal abstract decimal Insert(NorbetraWebDataContext db);
        /// <summary>
        /// This function represents a low level database UPDATE that is called by the Update() method.
        /// </summary>
        /// <param name="db">A database instance to use. Caller is responsible to allocate and destroy this object. The updated object will stay in this context.</param>
        /// <returns>Returns true if the update was successful</returns>
        internal abstract bool Update(NorbetraWebDataContext db);
        /// <summary>
        /// This function represents a low level database DELETE that is called by the Delete() method.
        /// </summary>
        /// <param name="db">A database instance to use. Caller is responsible to allocate and destroy this object. The deleted object will stay in this context.</param>
        /// <returns>Returns a status code describing the result of the delete</returns>
        internal abstract byte Delete(NorbetraWebDataContext db);

        /// <summary>
        /// Set to 1 to indicate this entity is is good and active. At this time, the database field is just a flag column.
        /// </summary>
        public abstract int lActive { get; set; }
        /// <summary>
        /// Set to 1 to indicate this model is in fact deleted.
        /// </summary>
        public abstract int lDeleted { get; set; }
        /// <summary>
        /// Set to 1 to indicate this row has been approved
        /// </summary>
        public abstract int lApproved { get; set; }
        /// <summary>
        /// A field to indicate if this model was added at the device or at the server level
        /// </summary>
        public abstract int lAdded { get; set; }
        /// <summary>
        /// A database reference to the facility that originally added this row
        /// </summary>
        public abstract decimal nAddFacilityUID { get; set; }
        /// <summary>
        /// A database reference to the user that originally added this row
        /// </summary>
        public abstract decimal nAddUserUID { get; set; }
        /// <summary>
        /// Timestamp for when this model was added to the database.
        /// </summary>
        public abstract DateTime tAddTime { get; set; }
        /// <summary>
        /// A database reference to the facility that did the last check in on a row.
        /// </summary>
        public abstract decimal nUpdateFacilityUID { get; set; }
        /// <summary>
        /// A database reference to the user that did the last check in on this row.
        /// </summary>
        public abstract decimal nUpdateUserUID { get; set; }
        /// <summary>
        /// Timestamp for the last time this row was updated (as tracked by the client)
        /// </summary>
        public abstract DateTime tUpdateTime { get; set; }
        /// <summary>
        /// Timestamp for the last time this row was updated as indicated by the client upon sync.
        /// </summary>
        public abstract DateTime tMobileTime { get; set; }
        /// <summary>
        /// Timestamp for the last update to this row in the database. 
        /// </summary>
        public abstract DateTime? tSystemUpdateTime { get; set; }



        /// <summary>
        /// This event is raised whenever some of the fields are about to be changed
        /// </summary>
        public event PropertyChangingEventHandler PropertyChanging;

        /// <summary>
        /// This event is raised whenever some of the fields have been changed
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This method is responsible for triggering the event that the fields are about to be changed
        /// </summary>
        public virtual void SendPropertyChanging()
        {
            // With no subscribers the event is null and nothing is raised.
            if ((this.PropertyChanging != null))
            {
                // Reuses the shared empty-name args, which signal a change without naming a
                // property and avoid allocating on every change.
                this.PropertyChanging(this, emptyChangingEventArgs);
            }
        }

        /// <summary>
        /// This method is responsible for triggering the event that the fields were changed and are tracked
        /// </summary>
        /// <param name="propertyName">What property triggered this call</param>
        public virtual void SendPropertyChanged(String propertyName)
        {
            if ((this.PropertyChanged != null))
            {
                // Unlike the changing event, this allocates new args per call so the property name
                // reaches listeners.
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        /// <summary>
        /// Inserts THIS model into the database and using the standard flow for auto-generated database tasks. This method creates and destroys the single document context
        /// </summary>
        /// <returns>Returns the UID of the newly inserted object.</returns>
        public virtual decimal Insert()
        {
            // Each call opens and disposes its own NorbetraWebDataContext, so the write is
            // separate from any context the caller already holds. Use the internal overload to
            // share one.
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return this.Insert(db);
            }
        }

        /// <summary>
        /// This method updates THIS model into the database and using the standard flow for auto-generated database tasks. This method creates and destroys the single document context
        /// </summary>
        /// <returns>Returns true if the update was successful</returns>
        public virtual bool Update()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                return this.Update(db);
            }
        }

        /// <summary>
        /// This method removes THIS model from the database and using the standard flow for auto-generated database tasks. This method creates and destroys the single document context
        /// </summary>
        /// <returns>Returns a status code describing the result of the delete</returns>
        public virtual byte Delete()
        {
            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                this.UpdateControlFields(db, StampType.UpdateStamp);
                return this.Delete(db);
            }
        }

        /// <summary>
        /// Returns a JSON representation of THIS model. The settings are set so that the JSON representation is minimal.
        /// </summary>
        /// <returns></returns>
        public string ToJSON()
        {
            // Serializes the runtime type, so a derived model's own properties are included.
            // Null-valued members are left out of the output.
            var serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            serializer.NullValueHandling = NullValueHandling.Ignore;

            var sb = new StringBuilder();
            using (TextWriter tw = new StringWriter(sb))
            {
                serializer.Serialize(tw, this);
            }

            return sb.ToString();
        }
        /// <summary>
        /// Returns a JSON representation of THIS model. NullValueHandling = Include. This means that a JSON representation may be bigger.
        /// </summary>
        /// <returns></returns>
        public string ToFullJSON()
        {
            var serializer = new JsonSerializer();
            serializer.Converters.Add(new ExtJsonDateConverter());
            // Null members are written as explicit nulls, so every property appears in the JSON
            // even when unset.
            serializer.NullValueHandling = NullValueHandling.Include;

            var sb = new StringBuilder();
            using (TextWriter tw = new StringWriter(sb))
            {
                serializer.Serialize(tw, this);
            }

            return sb.ToString();
        }

        /// <summary>
        /// ToFullJSON with each "|" written as the JSON escape \u007c, for the clone lists that "|" separates.
        /// </summary>
        public string ToPackedJSON()
        {
            return ToFullJSON().Replace("|", "\\u007c");
        }

        /// <summary>
        /// Run validation rules (encoded in a checking dataset). No database object is passed to the check dataset, just a http model
        /// </summary>
        /// <param name="state"></param>
        public virtual void ExecuteDataCheckScript(ModelStateDictionary state)
        {
                
                //if this function is being called as a consequence of a DataChecks.ExecuteValidationScript then we need to stop and let that function to its job
                if (IsRecursiveCall()) return;

                // A failure in the validation script is logged and not rethrown. The state keeps
                // whatever errors were added before the failure.
                try
                {
                    //execute the database datachecking rules against this model object
                    DataChecks.ExecuteValidationScript(this, state);
                }
                catch (Exception Err)
                {
                    // Requires an MVC request: HttpContext.Current must be non-null and its
                    // current handler must be an MvcHandler, or this cast throws inside the catch.
                    RouteData routeInfo = ((MvcHandler)HttpContext.Current.CurrentHandler).RequestContext.RouteData;
                    Logger.Log(Err, HttpContext.Current, routeInfo);
                }
        }

        /// <summary>
        /// Validate checks for violations and spits out human readable messages in the state matrix.
        /// </summary>
        /// <param name="state"></param>
        /// <param name="formData"></param>
        public void Validate(ModelStateDictionary state, IValueProvider formData = null)
        {
            // When validation re-enters this method, for example from a script started by an outer
            // Validate, only the data-check script runs. No new context is opened and no derived
            // Validate override is called.
            if (IsRecursiveCall())
            {
                ExecuteDataCheckScript(state);
                return;
            }

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                this.Validate(db, state, formData);
            }
        }

        /// <summary>
        /// This function will not return error messages. It will only return if something WILL go wrong with the update.
        /// </summary>
        /// <returns></returns>
        public bool IsValid()
        {
            // Builds a simulated form post from every public property whose value is non-null, so
            // validation rules see the model as if it had been submitted.
            ModelStateDictionary inputSims = new ModelStateDictionary();
            foreach (var p in this.GetType().GetProperties())
            {
                string name = p.Name;
                var value = ConfigHelper.GetPropertyValueByName(this, name);

                // Values are turned into text with the current thread culture, so decimals and
                // dates are formatted as the request culture would format them.
                if (value != null)
                    inputSims.Add(name, new ModelState { Value = new ValueProviderResult(value, value.ToString(), Thread.CurrentThread.CurrentCulture) });
            }

            decimal? id = this.PrimaryKey;
            // The primary key is exposed under both "id" and "uid" because rules may look it up by
            // either name.
            inputSims.Add("id", new ModelState { Value = new ValueProviderResult(id, id.ToString(), Thread.CurrentThread.CurrentCulture) });
            inputSims.Add("uid", new ModelState { Value = new ValueProviderResult(id, id.ToString(), Thread.CurrentThread.CurrentCulture) });

            using (NorbetraWebDataContext db = new NorbetraWebDataContext())
            {
                this.Validate(db, inputSims);
            }

            // True only when validation added no errors; the messages themselves are discarded.
            return inputSims.IsValid;
        }

        /// <summary>
        /// Validate checks for violations and spits out human readable messages in the state matrix.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="state"></param>
        /// <param name="formData"></param>
        public virtual void Validate(NorbetraWebDataContext db, ModelStateDictionary state, IValueProvider formData = null)
        {
             ExecuteDataCheckScript(state);
        }


        /// <summary>
        /// Updates the internal control fields of THIS object.
        /// </summary>
        /// <param name="db"></param>
        /// <param name="stampType"></param>
        public virtual void UpdateControlFields(NorbetraWebDataContext db, StampType stampType = StampType.AddStamp)
        {
            // Requires a current user, because both values are read before the stamp type is
            // checked.
            decimal user = NorbetraUser.CurrentUser.nUserUID;
            decimal facility = NorbetraUser.CurrentUser.ActiveFacility;

            if (stampType == StampType.AddStamp)
            {
                if (facility == -1)
                    facility = NorbetraUser.CurrentUser.GetDefaultFacility()?.nFacilityUID ?? -1;

                // Active and added are stamped as -1, not 1; deleted and approved start at 0.
                lActive = -1;
                lDeleted = 0;
                lApproved = 0;
                lAdded = -1;
                nAddFacilityUID = facility;
                nAddUserUID = user;
                // All stamps are UTC. Each UtcNow call reads the clock separately, so the add,
                // update and mobile times can differ by a few ticks.
                tAddTime = DateTime.UtcNow;
                nUpdateFacilityUID = facility;
                nUpdateUserUID = user;
                tUpdateTime = DateTime.UtcNow;
                tMobileTime = DateTime.UtcNow;
            }
            else
            {
                // When no facility is active (-1), an update keeps the facility that originally
                // added the row.
                var fclId = facility == -1 ? nAddFacilityUID : facility;

                // Any update clears approval. Active, deleted and all add-stamp fields are left
                // untouched.
                lApproved = 0;
                nUpdateFacilityUID = fclId;
                nUpdateUserUID = user;
                tUpdateTime = DateTime.UtcNow;
                tMobileTime = DateTime.UtcNow;
            }
        }

        /// <summary>
        /// Returns true if we've detected that the same method is calling itself more than once in the call stack. That way we can terminate early.
        /// </summary>
        /// <returns></returns>
        private static bool IsRecursiveCall()
        {
            StackTrace stackTrace = new StackTrace();
            // Frame 0 is this method and frame 1 is its caller, so with fewer than three frames
            // there is nothing above the caller to compare.
            if (stackTrace.FrameCount < 3)
                return false;

            System.Reflection.MethodBase currentMethod = stackTrace.GetFrame(1).GetMethod();

            IntPtr methodHandle = currentMethod.MethodHandle.Value;
            // Scanning from frame 2 looks for the caller's own method further up the stack.
            // Overloads are distinct methods, so Validate(state) does not match Validate(db,
            // state).
            for (int i = 2; i < stackTrace.FrameCount; i++)
            {
                try
                {
                    System.Reflection.MethodBase m = stackTrace.GetFrame(i).GetMethod();
                    // Compares by reference and by method handle, so the same method still matches
                    // when reflection returns a different MethodBase instance.
                    if (m == currentMethod || m.MethodHandle.Value == methodHandle)
                        return true;
                }
                catch (InvalidOperationException) { }
            }
            return false;
        }
    }
}
