// Stand-in for the KGF utilities' settings namespace, which GameInterfaceImp imports and never calls.
namespace KGFUtils.Settings
{
}
