using System.Threading;
using VeltaLor;
namespace X
{
/// <summary>
/// A panel opened by openWindow and the thread that shows it
/// </summary>
internal class FormSet
{
public frmMainForm myForm;
public Thread oThread;
/// <summary>
/// openWindow removes an entry with this flag set, so its key can open again.
/// </summary>
public bool isClosed;
public FormSet(frmMainForm myForm, Thread oThread)
{
this.myForm = myForm;
this.oThread = oThread;
}
}
}
