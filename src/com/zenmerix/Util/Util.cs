// PlayersListsContentController imports this namespace and uses nothing from it.
namespace com.zenmerix.Util
{
}
