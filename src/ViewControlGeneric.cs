using System.Windows.Forms;
using Draveno.Cyrovel.Websbor.OfflineApplication.Business.Model;
using Draveno.Cyrovel.Websbor.OfflineApplication.Model;
using OfflineApplication.Business.Model;

namespace Draveno.Cyrovel.Websbor.OfflineApplication.UI.ViewControls
{
  /// <summary>
  /// Базовый класс для полей ввода данных.
  /// </summary>
  /// <typeparam name="TDocumentObject"> Тип документа. </typeparam>
  public abstract class ViewControlGeneric<TDocumentObject> : ViewControlBase, IViewControl<TDocumentObject>
    where TDocumentObject : class, IDocumentObject
  {
    private TDocumentObject _documentObject;

    /// <summary>
    /// Обработчик обновления элементов поля ввода для потокобезопасного обновления элементов управления и окна из другого потока.
    /// </summary>
    private delegate void UpdateControlsDelegate();

    protected abstract void UpdateControls();

    /// <summary>
    /// Выбранный документ.
    /// </summary>
    public TDocumentObject DocumentObject
    {
      get 
      {
        return _documentObject; 
      }
    }

    /// <summary>
    /// Устанавливает документ
    /// </summary>
    /// <param name="documentObject"> Документ. </param>
    public override void SetDocumentObject(IDocumentObject documentObject)
    {
      // Detach from the previous document first so it no longer refreshes this control after being
      // replaced.
      if (_documentObject != null)
      {
        _documentObject.Changed -= DocumentObject_Changed;
      }

      // A document of another type becomes null, leaving the control empty and unsubscribed.
      _documentObject = documentObject as TDocumentObject;
      if (_documentObject != null)
      {
        _documentObject.Changed += DocumentObject_Changed;
        // Name is only updated for an accepted document; with null it keeps the previous value.
        Name = DocumentObject.ToString();
      }

      // Invoke needs a window handle; before one exists no cross-thread marshalling is possible,
      // so update directly.
      if (IsHandleCreated)
      {
        Invoke(new UpdateControlsDelegate(UpdateControls));
      }
      else
      {
        UpdateControls();
      }
    }

    /// <summary>
    /// Detaches from the document.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && _documentObject != null)
      {
        _documentObject.Changed -= DocumentObject_Changed;
      }
      base.Dispose(disposing);
    }

    /// <summary>
    /// Обработчик события изменения набора данных.
    /// </summary>
    private void DocumentObject_Changed(object sender, DocumentObjectChangedEventArgs e)
    {
      // Changed may be raised off the UI thread, so the refresh is marshalled whenever a handle
      // exists.
      if (IsHandleCreated)
      {
        Invoke(new UpdateControlsDelegate(UpdateControls));
      }
      else
      {
        UpdateControls();
      }
    }
  }
}
