/*
 * Declares an empty public class with no members.
 */
namespace PluginContracts
{
    public class Contract
    {

    }
}
