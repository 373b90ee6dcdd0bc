/*
 * Publishes the data context as an OData endpoint that allows all operations on every entity set,
 * read-only service operations and 25-row pages. After each processed request, the context's
 * validation errors go into a JSON "validation" response header, and any error becomes a
 * DataServiceException listing each field and message. HandleException logs exceptions with the
 * current HTTP context before default handling.
 */
using Newtonsoft.Json;
using bravator.Models;
using System;
using System.Data;
using System.Data.Services;
using System.Linq;
using System.Linq.Expressions;
using System.ServiceModel;
using System.ServiceModel.Web;
using System.Text;
using System.Web;

namespace bravator {
    public class RemoteDataService : DataService<NorbetraWebRemoteDataContext> {
        // This method is called only once to initialize service-wide policies.
        public static void InitializeService(DataServiceConfiguration config) {
            // Keeps error responses to the exception message; details are logged in HandleException.
            config.UseVerboseErrors = false;

            // Sets service-wide policies for all entity sets.
            config.SetEntitySetPageSize("*", 25);
            // EntitySetRights.All grants read, insert, update and delete on every entity set.
            config.SetEntitySetAccessRule("*", EntitySetRights.All);

            // Allows read on all service operations.
            config.SetServiceOperationAccessRule("*", ServiceOperationRights.AllRead);

            // Sets the maximum OData version to 2.0.
            config.DataServiceBehavior.MaxProtocolVersion = System.Data.Services.Common.DataServiceProtocolVersion.V2;
        }

        public RemoteDataService() : base() {
            this.ProcessingPipeline.ProcessedRequest += ProcessingPipeline_ProcessedRequest;
        }

        protected override NorbetraWebRemoteDataContext CreateDataSource() {
            var ctx = base.CreateDataSource();

            return ctx;
        }

        protected override void OnStartProcessingRequest(ProcessRequestArgs args) {
            base.OnStartProcessingRequest(args);
        }

        private void ProcessingPipeline_ProcessedRequest(object sender, DataServiceProcessingPipelineEventArgs e) {
            var opContext = e.OperationContext;
            var dataSource = CurrentDataSource;
            // The list is serialized even when empty, so an error-free request still gets the
            // header, as [].
            var json = JsonConvert.SerializeObject(dataSource.ValidationErrors);

            // Batch requests get the header on the outer ASP.NET response instead of the
            // operation's headers.
            if (!opContext.IsBatchRequest)
                opContext.ResponseHeaders.Add("validation", json);
            else
                HttpContext.Current.Response.AddHeader("validation", json);

            if (dataSource.ValidationErrors.Count > 0) {
                StringBuilder sb = new StringBuilder();
                sb.Append("Validation failed.");

                foreach (var err in dataSource.ValidationErrors)
                    sb.AppendFormat(" {0}: {1}.", err.Field, err.Message);

                // Thrown after the header is added; one Name error reads "Validation failed. Name:
                // required."
                throw new DataServiceException(sb.ToString());
            }
        }

        protected override void HandleException(HandleExceptionArgs args) {
            var webRequest = HttpContext.Current;

            // Logging comes first, so the exception is recorded before base handling builds the
            // error response.
            Logger.Log(args.Exception, webRequest, null);
            base.HandleException(args);
        }
    }
}
