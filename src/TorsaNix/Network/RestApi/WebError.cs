using System;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// Why a web API request failed; a null WebError means success. Field names follow the error
	/// response keys.
	/// </summary>
	[Serializable]
	public class WebError
	{
		public string error;
	}
}
