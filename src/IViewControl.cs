namespace OfflineApplication.Business.Model
{
  /// <summary>
  /// Поле ввода данных для документа заданного типа.
  /// </summary>
  /// <typeparam name="TDocumentObject"> Тип документа. </typeparam>
  public interface IViewControl<TDocumentObject> : IViewControlAny
  {
    /// <summary>
    /// Выбранный документ.
    /// </summary>
    TDocumentObject DocumentObject { get; }
  }
}
