/*
 * Custom MVC model binders turn posted text into decimal and double values, trying more than one
 * culture so that either the current or the default culture's number format can bind. Each binder
 * reads the raw text under the model name from the value provider and converts it. Format and
 * overflow failures are recorded in model state, and null is bound. DecimalBinder extends the
 * default binder and handles only decimal targets.
 */
using System;
using System.Web.Mvc;
using System.Globalization;
using bravator.Localization;

namespace bravator.Helpers
{
    public class DecimalModelBinder : IModelBinder
    {
        /// <summary>
        /// Set once per instance; when false, a missing or empty value binds as zero instead of
        /// null.
        /// </summary>
        private bool isNullable;

        public DecimalModelBinder(bool IsNullable = false)
        {
            isNullable = IsNullable;
        }

        #region IModelBinder Members

        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            ValueProviderResult valueResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            ModelState modelState = new ModelState { Value = valueResult };

            // Missing or empty input returns early without adding a model state entry, so no error
            // is reported for it.
            if (valueResult == null || valueResult.AttemptedValue == "")
            {
                return (!isNullable) ? new Decimal(0) as decimal? : null;
            }

            object actualValue = null;

            try
            {
                actualValue = Convert.ToDecimal(valueResult.AttemptedValue, CultureInfo.CurrentCulture);
            }
            catch
            {
                // Any failure under the current culture triggers a second attempt with the default
                // culture; only format and overflow errors from this retry are captured, leaving
                // actualValue null.
                try
                {
                    actualValue = Convert.ToDecimal(valueResult.AttemptedValue, LocalizationService.GetDefaultCulture());
                }
                catch (FormatException e)
                {
                    modelState.Errors.Add(e);
                }
                catch (OverflowException e)
                {
                    modelState.Errors.Add(e);
                }
            }

            bindingContext.ModelState.Add(bindingContext.ModelName, modelState);
            return actualValue;
        }

        #endregion
    }

    /// <summary>
    /// Intercepts only decimal and decimal? targets; every other type goes to DefaultModelBinder.
    /// </summary>
    public class DecimalBinder : DefaultModelBinder
    {
        public override object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            if (bindingContext.ModelType == typeof(decimal) ||
                bindingContext.ModelType == typeof(decimal?))
            {
                return BindDecimal(bindingContext);
            }
            return base.BindModel(controllerContext, bindingContext);
        }

        private object BindDecimal(ModelBindingContext bindingContext)
        {
            var valueResult =
                bindingContext.ValueProvider.GetValue(bindingContext.ModelName);

            if (valueResult == null)
                return null;

            // The attempted value is stored before parsing so model state holds it whether parsing
            // succeeds or fails.
            bindingContext.ModelState.SetModelValue(bindingContext.ModelName,
                                                    valueResult);
            decimal resultValue;

            string valueToConvert = valueResult.AttemptedValue == null ? null : valueResult.AttemptedValue.Trim();

            // Whitespace-only input trims to empty and binds as null without an error, even for a
            // non-nullable decimal.
            if (string.IsNullOrEmpty(valueToConvert))
                return null;

            // NumberStyles.Any accepts signs, currency symbols, thousands separators and
            // exponents; in a culture using '$', ',' for thousands and '.' for decimals,
            // "$1,234.50" parses to 1234.50.
            if (
                !decimal.TryParse(valueToConvert,
                                  System.Globalization.NumberStyles.Any,
                                  System.Globalization.CultureInfo.CurrentCulture,
                                  out resultValue))
            {
                // The failure is reported with a localized message rather than a conversion
                // exception.
                var invalidOpEx = new InvalidOperationException(L.__("NOT_VALID_NUMBER_MSG"));
                bindingContext.ModelState.AddModelError(bindingContext.ModelName, invalidOpEx);
                return null;
            }

            return bindingContext.ModelType == typeof(decimal)
                              ? resultValue
                              : (decimal?)resultValue;
        }
    }

    public class DoubleModelBinder : IModelBinder
    {
        private bool isNullable;

        public DoubleModelBinder(bool IsNullable = false)
        {
            isNullable = IsNullable;
        }

        #region IModelBinder Members

        public object BindModel(ControllerContext controllerContext, ModelBindingContext bindingContext)
        {
            ValueProviderResult valueResult = bindingContext.ValueProvider.GetValue(bindingContext.ModelName);
            ModelState modelState = new ModelState { Value = valueResult };

            if (valueResult == null || valueResult.AttemptedValue == "")
            {
                return (!isNullable) ? new double?(0d) : null;
            }

            object actualValue = null;

            try
            {
                // The culture is picked by whether the text contains the current culture's decimal
                // separator: with ',' as that separator, "3,5" is read by the current culture as
                // 3.5, while "3.5" is handed to the default culture.
                if (valueResult.AttemptedValue.Contains(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator))
                {
                    actualValue = Convert.ToDouble(valueResult.AttemptedValue, CultureInfo.CurrentCulture);
                }
                else
                {
                    actualValue = Convert.ToDouble(valueResult.AttemptedValue, LocalizationService.GetDefaultCulture());
                }

            }
            catch (FormatException e)
            {
                modelState.Errors.Add(e);
            }
            catch (OverflowException e)
            {
                modelState.Errors.Add(e);
            }

            bindingContext.ModelState.Add(bindingContext.ModelName, modelState);
            return actualValue;
        }

        #endregion
    }
}
