using System;
using System.Threading;
using System.Windows.Forms;
using Draveno.Cyrovel.Websbor.OfflineApplication.Business.Model;
using Draveno.Cyrovel.Websbor.OfflineApplication.Model;
using Draveno.Cyrovel.Websbor.OfflineApplication.UI.ViewControls;
using Xunit;

public class ViewControlTests
{
  class Doc : IDocumentObject
  {
    private readonly string _text;
    public Doc(string text) { _text = text; }
    public event EventHandler<DocumentObjectChangedEventArgs> Changed;
    public void Raise() { Changed?.Invoke(this, new DocumentObjectChangedEventArgs()); }
    public override string ToString() { return _text; }
  }

  class OtherDoc : IDocumentObject
  {
    public event EventHandler<DocumentObjectChangedEventArgs> Changed { add { } remove { } }
  }

  class TestControl : ViewControlGeneric<Doc>
  {
    public int Updates;
    public int LastThread;
    protected override void UpdateControls()
    {
      Updates++;
      LastThread = Thread.CurrentThread.ManagedThreadId;
    }
  }

  [Fact]
  public void ShowsDocumentOfItsType()
  {
    var control = new TestControl();
    var doc = new Doc("first");
    control.SetDocumentObject(doc);
    Assert.Same(doc, control.DocumentObject);
    Assert.Equal("first", control.Name);
    Assert.Equal(1, control.Updates);
  }

  [Fact]
  public void OtherTypeOrNullEmptiesAndDetaches()
  {
    var control = new TestControl();
    var doc = new Doc("first");
    control.SetDocumentObject(doc);
    control.SetDocumentObject(new OtherDoc());
    Assert.Null(control.DocumentObject);
    Assert.Equal("first", control.Name);
    Assert.Equal(2, control.Updates);
    control.SetDocumentObject(null);
    Assert.Null(control.DocumentObject);
    Assert.Equal(3, control.Updates);
    doc.Raise();
    Assert.Equal(3, control.Updates);
  }

  [Fact]
  public void RefreshesOnChangeOnOwnThread()
  {
    var control = new TestControl();
    var doc = new Doc("first");
    control.SetDocumentObject(doc);
    doc.Raise();
    Assert.Equal(2, control.Updates);
    control.CreateControl();
    var worker = new Thread(doc.Raise) { IsBackground = true };
    worker.Start();
    var deadline = DateTime.Now.AddSeconds(10);
    while (worker.IsAlive && DateTime.Now < deadline)
    {
      Application.DoEvents();
    }
    Assert.Equal(3, control.Updates);
    Assert.Equal(Thread.CurrentThread.ManagedThreadId, control.LastThread);
  }
}
