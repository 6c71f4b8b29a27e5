using System;

namespace BestHTTP.Forms
{
    /// <summary>
    /// Describes which form should be used.
    /// </summary>
    public enum HTTPFormUsage
    {
        /// <summary>
        /// It will automatically select one of the enums below: Multipart if there is at least one binary field or for the rest of the cases, UrlEncoded.<seealso cref="Forms.HTTPFormUsage.Multipart"/>
        /// </summary>
        Automatic,
        
        /// <summary>
        /// Fields and values will be url-encoded.
        /// </summary>
        UrlEncoded,

        /// <summary>
        /// Enables to send binary data contained in any field.
        /// </summary>
        Multipart,
        
        /// <summary>
        /// This mode mimics the way Unity's WWWForm class works. It is always Multipart mode with a small difference: Text values without explicit content-type set are sent without the charset override in the Content-Type header. 
        /// </summary>
        Unity
    }
}
