using System;
using System.Web.Mvc;

namespace bravator.Helpers {
    public class TrimModelBinder : IModelBinder
    {
        /// <summary>
        /// Trims text input unless it belongs to a model field longer than 255 chars
        /// </summary>
        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext) {
            // A missing or empty input binds as null, so an empty text box never yields "".
            var valueResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            if (valueResult == null || String.IsNullOrEmpty(valueResult.AttemptedValue))
                return null;

            if (bindingContext.ModelName.StartsWith("m")) { //because all the models start with m so I know that no other elements will be caught here - and there's no other way to figure out what the strings length is besides by the model field name
                ModelMetadata metadata = bindingContext.ModelMetadata;
                if (metadata.AdditionalValues.ContainsKey("MaxLength")) {
                    // The cast unboxes, so MaxLength must be stored as an int or this throws.
                    int maxLength = (int)metadata.AdditionalValues["MaxLength"];
                    if (maxLength > 255) //because strings under 255 chars get varchar(255) but over that they get text which doesn't have a limited length.
                        return valueResult.AttemptedValue; //don't trim
                }
            }
            // A lone space is returned as it is. Two or more spaces still trim down to "", not
            // null.
            if (valueResult.AttemptedValue == " ") {
                return valueResult.AttemptedValue; //don't trim
            } else {
                return valueResult.AttemptedValue.Trim();
            }
        }
    }
}
