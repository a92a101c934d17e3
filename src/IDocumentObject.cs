using System;
using Draveno.Cyrovel.Websbor.OfflineApplication.Model;

namespace Draveno.Cyrovel.Websbor.OfflineApplication.Business.Model
{
  /// <summary>
  /// Документ, отображаемый полем ввода данных.
  /// </summary>
  public interface IDocumentObject
  {
    /// <summary>
    /// Событие изменения набора данных.
    /// </summary>
    event EventHandler<DocumentObjectChangedEventArgs> Changed;
  }
}
