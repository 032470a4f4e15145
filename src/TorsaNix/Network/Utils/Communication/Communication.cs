// PlayersListsContentController imports this namespace and uses nothing from it.
namespace TorsaNix.Network.Utils.Communication
{
}
