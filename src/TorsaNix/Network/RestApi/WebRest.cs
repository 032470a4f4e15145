/*
 * Serializable response shapes for the REST layer. ApiResponseError adds a description and a code
 * to WebError, and the award-removal error also lists awards that are not owned or are invalid.
 * Two showcase wrappers carry either one banner product or an array of them under data.
 */
using System;
using TorsaNix.Foundation;
using TorsaNix.Network.RestApi;

namespace TorsaNix.Network.RestApi
{
	[Serializable]
	public class ApiResponseError : WebError
	{
		public string error_description;
		public string error_code;
	}

	[Serializable]
	public class ApiResponseRemoveAwardError : ApiResponseError
	{
		public Details error_details;

		[Serializable]
		public class Details {
			public string[] not_owned_awards;
			public string[] invalid_awards;
		}
	}

	[Serializable]
	public class ShowcaseProductGetBannerDataJson
	{
		public Int32 status;
		public Boolean error;
		public Data data;

		[Serializable]
		public class Data
		{
			public ShowcaseProductGetBannerData product;
		}
	}

	[Serializable]
	public class ApiShowcaseInterstitialOrGamesResponse
	{
		public Int32 status;
		public Boolean error;
		public Data data;

		[Serializable]
		public class Data
		{
			public ShowcaseProductGetBannerData[] products;
		}
	}
}
