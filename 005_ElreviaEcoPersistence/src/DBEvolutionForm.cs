using System;
using System.Drawing;
using System.Windows.Forms;

using Elrevia.Eco.Internal.DefaultImpl;
using Elrevia.Eco.Services;

namespace Elrevia.Eco.Persistence
{
  /// <summary>
  /// Moves a database's schema forward to the model: computes the evolutor's script, shows it with
  /// its warnings, and runs it. The evolutor's errors stop the evolution and are thrown.
  /// </summary>
  public class DBEvolutionForm : Form
  {
    private readonly TextBox m_Log;

    public DBEvolutionForm()
    {
      Text = "DBEvolutionForm";
      ClientSize = new Size(560, 360);
      StartPosition = FormStartPosition.CenterScreen;
      m_Log = new TextBox();
      m_Log.Multiline = true;
      m_Log.ReadOnly = true;
      m_Log.ScrollBars = ScrollBars.Both;
      m_Log.WordWrap = false;
      m_Log.Dock = DockStyle.Fill;
      Controls.Add(m_Log);
    }

    private void Log(string[] lines)
    {
      if (lines.Length > 0)
      {
        m_Log.AppendText(string.Join(Environment.NewLine, lines) + Environment.NewLine);
        Application.DoEvents();
      }
    }

    /// <summary>
    /// Evolves the database of persistenceMapper to the model of typeSystemService. The form shows
    /// the work while it runs; with closeWhenDone it closes at the end, else it stays until the
    /// user closes it.
    /// </summary>
    public static void EvolveDB(IPersistenceMapperDb persistenceMapper, ITypeSystemService typeSystemService, bool closeWhenDone)
    {
      IDBEvolutor evolutor = persistenceMapper.GetEvolutor(typeSystemService);
      DBEvolutionForm form = new DBEvolutionForm();
      try
      {
        form.Show();
        evolutor.CalculateScript();
        form.Log(evolutor.GenerateWarnings());
        string[] errors = evolutor.GenerateErrors();
        if (errors.Length > 0)
        {
          form.Log(errors);
          throw new InvalidOperationException(string.Join(Environment.NewLine, errors));
        }
        form.Log(evolutor.GenerateDbScript());
        evolutor.ExecuteScript();
        form.Log(evolutor.GenerateExecutedStatements());
      }
      finally
      {
        persistenceMapper.ReturnEvolutor(evolutor);
        if (closeWhenDone)
        {
          form.Close();
        }
        else
        {
          form.Hide();
          form.ShowDialog();
        }
      }
    }
  }
}
