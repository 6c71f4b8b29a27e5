namespace BestHTTP.Authentication
{
	/// <summary>
	/// Known, and supported, authentication types.
	/// </summary>
	public enum AuthenticationTypes
	{
        /// <summary>
        /// Unknown is 0, so default(AuthenticationTypes) is Unknown.
        /// </summary>
        Unknown,
		Basic,
		Digest
	}
}
