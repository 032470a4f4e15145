using System;

namespace TorsaNix.Network.RestApi
{
	/// <summary>
	/// The account that a partner (such as a store) links to the user.
	/// </summary>
	[Serializable]
	public class UserPartnerPartnerData
	{
	}
}
