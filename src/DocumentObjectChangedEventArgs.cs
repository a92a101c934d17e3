using System;

namespace Draveno.Cyrovel.Websbor.OfflineApplication.Model
{
  /// <summary>
  /// Аргументы события изменения документа.
  /// </summary>
  public class DocumentObjectChangedEventArgs : EventArgs
  {
  }
}
