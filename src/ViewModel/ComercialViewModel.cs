/*
 * Declares no members of its own.
 */
namespace ZALVOVEX.ViewModel
{
    public class ComercialViewModel
    {
    }
}
