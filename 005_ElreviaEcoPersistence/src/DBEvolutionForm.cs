using System;
using System.Drawing;
using System.Windows.Forms;

using Elrevia.Eco.Exceptions;
using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// Evolves a database made for an older model to the current one: the mapper's evolutor
  /// works out the script from the mapping saved in the database, and the script runs either at
  /// once or when the user accepts it in this form, which lists it with the evolutor's warnings.
  /// </summary>
  public class DBEvolutionForm : Form
  {
    private readonly TextBox m_Script = new TextBox();
    private readonly Button m_Execute = new Button();
    private readonly Button m_Cancel = new Button();

    public DBEvolutionForm(IDBEvolutor evolutor)
    {
      Text = "DBEvolutionForm";
      ClientSize = new Size(640, 440);
      m_Script.Multiline = true;
      m_Script.ReadOnly = true;
      m_Script.ScrollBars = ScrollBars.Both;
      m_Script.WordWrap = false;
      m_Script.Bounds = new Rectangle(8, 8, 624, 388);
      m_Script.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      m_Script.Lines = Concat(evolutor.GenerateWarnings(), evolutor.GenerateDbScript());
      m_Execute.Text = "OK";
      m_Execute.DialogResult = DialogResult.OK;
      m_Execute.Bounds = new Rectangle(476, 404, 75, 25);
      m_Execute.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      m_Cancel.Text = "Cancel";
      m_Cancel.DialogResult = DialogResult.Cancel;
      m_Cancel.Bounds = new Rectangle(557, 404, 75, 25);
      m_Cancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
      AcceptButton = m_Execute;
      CancelButton = m_Cancel;
      Controls.AddRange(new Control[] { m_Script, m_Execute, m_Cancel });
    }

    private static string[] Concat(string[] first, string[] second)
    {
      string[] result = new string[first.Length + second.Length];
      first.CopyTo(result, 0);
      second.CopyTo(result, first.Length);
      return result;
    }

    /// <summary>
    /// Runs the evolution. An evolution the evolutor finds errors in is not started: the errors
    /// are thrown. With ExecuteAtOnce the script runs without the form; otherwise it runs when
    /// the form is accepted. The evolutor always goes back to the mapper.
    /// </summary>
    public static void EvolveDB(IPersistenceMapperDb persistenceMapper, ITypeSystemService typeSystemService, bool ExecuteAtOnce)
    {
      IDBEvolutor evolutor = persistenceMapper.GetEvolutor(typeSystemService);
      try
      {
        evolutor.CalculateScript();
        string[] errors = evolutor.GenerateErrors();
        if (errors.Length != 0)
        {
          throw new EcoException(string.Join(Environment.NewLine, errors));
        }
        if (ExecuteAtOnce)
        {
          evolutor.ExecuteScript();
        }
        else
        {
          using (DBEvolutionForm form = new DBEvolutionForm(evolutor))
          {
            if (form.ShowDialog() == DialogResult.OK)
            {
              evolutor.ExecuteScript();
            }
          }
        }
      }
      finally
      {
        persistenceMapper.ReturnEvolutor(evolutor);
      }
    }
  }
}
