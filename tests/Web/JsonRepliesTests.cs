/*
 * Serializes the JSON reply objects with JavaScriptSerializer and parses the text back into
 * dictionaries and lists, so the checks see the key names, casing and nesting a browser script
 * would read rather than the .NET properties.
 */
using System;
using System.Collections.Generic;
using System.Web.Mvc;
using System.Web.Script.Serialization;
using bravator.Json;
using Xunit;

namespace Tests.Web
{
    // Controllers return these through Controller.Json, which writes them with JavaScriptSerializer.
    public class JsonRepliesTests
    {
        /// <summary>
        /// Each ModelState error becomes one entry of errors, in the order it was added; an error
        /// added from an exception takes the exception's message as its msg.
        /// </summary>
        [Fact]
        public void ValidationErrorListsEachFieldErrorUnderErrorsWithSuccessFalse()
        {
            var modelState = new ModelStateDictionary();
            modelState.AddModelError("cName", "CANNOT_BE_EMPTY_MSG");
            modelState.AddModelError("nQuantity", new FormatException("not a number"));

            var serializer = new JavaScriptSerializer();
            var reply = serializer.Deserialize<Dictionary<string, object>>(serializer.Serialize(new ExtValidationError(modelState)));

            Assert.Equal(false, reply["success"]);
            Assert.True(reply.ContainsKey("msg"));
            // Untyped deserialization gives a JSON array back as an ArrayList.
            var errors = (System.Collections.ArrayList)reply["errors"];
            Assert.Equal(2, errors.Count);
            var second = (Dictionary<string, object>)errors[1];
            Assert.Equal("nQuantity", second["id"]);
            Assert.Equal("not a number", second["msg"]);
            Assert.Equal("CANNOT_BE_EMPTY_MSG", ((Dictionary<string, object>)errors[0])["msg"]);
        }

        [Fact]
        public void AjaxResultSetThroughCapitalNamesKeepsLowercaseKeysOnce()
        {
            var serializer = new JavaScriptSerializer();
            var keys = serializer.Deserialize<Dictionary<string, object>>(serializer.Serialize(new SimpleAjaxResult { Success = true, Message = "42" }));
            // Exactly two keys, both lowercase, so setting Success and Message through the
            // capitalized properties adds no second, capitalized key.
            Assert.Equal(new[] { "success", "message" }, keys.Keys);
            Assert.Equal(true, keys["success"]);
            Assert.Equal("42", keys["message"]);
        }
    }
}
