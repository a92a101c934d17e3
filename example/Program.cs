/*
 * A small WinForms demo. Once the form is shown, each command-line argument becomes a TextDocument
 * bound to a TextControl, and a worker thread upper-cases its text while the UI thread pumps
 * messages until that worker ends. After all arguments are handled, the control is cleared and the
 * form closes. TextControl prints its name and text on every refresh.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Draveno.Cyrovel.Websbor.OfflineApplication.Business.Model;
using Draveno.Cyrovel.Websbor.OfflineApplication.Model;
using Draveno.Cyrovel.Websbor.OfflineApplication.UI.ViewControls;
using OfflineApplication.Business.Model;

public class TextDocument : IDocumentObject
{
  public string Text;
  public event EventHandler<DocumentObjectChangedEventArgs> Changed;

  public void Edit(string text)
  {
    Text = text;
    Changed?.Invoke(this, new DocumentObjectChangedEventArgs());
  }

  public override string ToString()
  {
    return Text;
  }
}

class TextControl : ViewControlGeneric<TextDocument>
{
  private readonly TextBox _textBox = new TextBox();

  public TextControl()
  {
    Controls.Add(_textBox);
  }

  protected override void UpdateControls()
  {
    _textBox.Text = DocumentObject?.Text;
    Console.WriteLine("{0}: '{1}'", Name, _textBox.Text);
  }
}

static class Program
{
  [STAThread]
  static void Main(string[] args)
  {
    var form = new Form();
    var control = new TextControl();
    form.Controls.Add(control);
    IViewControlAny view = control;
    form.Shown += (sender, e) =>
    {
      foreach (var text in args)
      {
        // Setting Text in the initializer raises no Changed; only Edit does. For example, argument
        // "abc" is shown first and then edited to "ABC".
        var document = new TextDocument { Text = text };
        view.SetDocumentObject(document);
        var worker = new Thread(() => document.Edit(text.ToUpper()));
        worker.Start();
        // Pumping messages while the worker runs lets work queued to the UI thread run before the
        // next document replaces this one.
        while (worker.IsAlive)
        {
          Application.DoEvents();
        }
      }
      view.SetDocumentObject(null);
      form.Close();
    };
    Application.Run(form);
  }
}
