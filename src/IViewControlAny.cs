using Draveno.Cyrovel.Websbor.OfflineApplication.Business.Model;

namespace OfflineApplication.Business.Model
{
  /// <summary>
  /// Поле ввода данных для документа любого типа.
  /// </summary>
  public interface IViewControlAny
  {
    /// <summary>
    /// Устанавливает документ.
    /// </summary>
    void SetDocumentObject(IDocumentObject documentObject);
  }
}
