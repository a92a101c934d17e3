/*
 * xUnit tests for ViewControlGeneric, using a subclass that counts UpdateControls calls and
 * records the calling thread. xUnit builds a new class instance for each test, so every test
 * starts with a fresh control already bound to a SubDocument and one update recorded.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Draveno.Cyrovel.Websbor.OfflineApplication.UI.ViewControls;
using Xunit;

public class ViewControlTests
{
  class SubDocument : TextDocument
  {
  }

  class TestControl : ViewControlGeneric<SubDocument>
  {
    public int Updates;
    public int LastThread;

    protected override void UpdateControls()
    {
      Updates++;
      LastThread = Thread.CurrentThread.ManagedThreadId;
    }
  }

  private readonly TestControl _control = new TestControl();
  private readonly SubDocument _document = new SubDocument { Text = "first" };

  public ViewControlTests()
  {
    _control.SetDocumentObject(_document);
  }

  [Fact]
  public void ShowsDocumentOfItsType()
  {
    Assert.Same(_document, _control.DocumentObject);
    Assert.Equal("first", _control.Name);
    Assert.Equal(1, _control.Updates);
  }

  [Fact]
  public void OtherTypeOrNullEmptiesAndDetaches()
  {
    // A plain TextDocument is not a SubDocument, so the control is expected to fall back to null,
    // keep its name and still refresh. Updates go from 1 to 2, then to 3 for null.
    _control.SetDocumentObject(new TextDocument());
    Assert.Null(_control.DocumentObject);
    Assert.Equal("first", _control.Name);
    Assert.Equal(2, _control.Updates);
    _control.SetDocumentObject(null);
    Assert.Equal(3, _control.Updates);
    // Editing the old document must no longer refresh the control.
    _document.Edit("edited");
    Assert.Equal(3, _control.Updates);
  }

  [Fact]
  public void RefreshesOnChangeOnOwnThread()
  {
    _document.Edit("edited");
    Assert.Equal(2, _control.Updates);
    // The control gets a window handle before the cross-thread edit, and the update is expected to
    // run on this test thread rather than on the worker. The deadline bounds the loop at ten
    // seconds.
    _control.CreateControl();
    var worker = new Thread(() => _document.Edit("again")) { IsBackground = true };
    worker.Start();
    var deadline = DateTime.Now.AddSeconds(10);
    while (worker.IsAlive && DateTime.Now < deadline)
    {
      Application.DoEvents();
    }
    Assert.Equal(3, _control.Updates);
    Assert.Equal(Thread.CurrentThread.ManagedThreadId, _control.LastThread);
    // After Dispose, an edit must not refresh the control.
    _control.Dispose();
    _document.Edit("");
    Assert.Equal(3, _control.Updates);
  }
}
