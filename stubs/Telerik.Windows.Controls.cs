// Stand-in for Telerik UI for WPF, which no registry serves here. Machine.cs imports this
// namespace and uses nothing from it, so the stand-in only declares the namespace.
namespace Telerik.Windows.Controls
{
}
