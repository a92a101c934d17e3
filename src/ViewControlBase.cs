using System.Windows.Forms;
using Draveno.Cyrovel.Websbor.OfflineApplication.Business.Model;
using OfflineApplication.Business.Model;

namespace Draveno.Cyrovel.Websbor.OfflineApplication.UI.ViewControls
{
/// <summary>
  /// Базовый класс для полей ввода данных.
  /// </summary>
  public abstract class ViewControlBase : UserControl, IViewControlAny
  {
    /// <summary>
    /// Receives the document to display; each derived control decides which document types it
    /// accepts.
    /// </summary>
    public abstract void SetDocumentObject(IDocumentObject documentObject);
  }
}
