using System;
using System.Collections.Generic;
using System.Linq;

namespace BravolioAllegroConnector.Api.Failures
{
    public class Error
    {
        public string Code { get; set; }
        public string Message { get; set; }
        public string UserMessage { get; set; }
    }

    /// <summary>
    /// Allegro's error answer: the HTTP status and the errors it listed.
    /// </summary>
    public class ApiFailure : Exception
    {
        public readonly int StatusCode;
        public readonly List<Error> Errors;

        public ApiFailure(int statusCode, List<Error> errors)
            : base(string.Join("\r\n", errors.Select(e => string.IsNullOrEmpty(e.UserMessage) ? e.Message : e.UserMessage)))
        {
            StatusCode = statusCode;
            Errors = errors;
        }
    }

    /// <summary>
    /// The OAuth server's refusal, such as access_denied or expired_token.
    /// </summary>
    public class AuthorizationFailure : Exception
    {
        public readonly string Error;

        public AuthorizationFailure(string error, string description) : base(description ?? error)
        {
            Error = error;
        }
    }
}
