using System.ComponentModel;
using System.Diagnostics;
using System.Windows.Forms;

namespace DirectPlanning.WinLayer;

public partial class ctlAlerteDetail : Panel
{
  private IContainer components;

  [DebuggerNonUserCode]
  public ctlAlerteDetail(IContainer container)
    : this()
  {

    // Required to support the Windows.Forms Class Composition Designer
    if (container != null)
    {
      container.Add(this);
    }
  }

  [DebuggerNonUserCode]
  protected override void Dispose(bool disposing) // clear references.
  {
    try
    {
      if (disposing && components is not null)
      {
        components.Dispose();
      }
    }
    finally
    {
      base.Dispose(disposing);
    }
  }

  [DebuggerStepThrough()]
  private void InitializeComponent()
  {
    components = new Container();
  }
}
