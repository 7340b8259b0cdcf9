/*
 * Supplies the shared harness for the form tests. MemoryHireSpace is the test ecospace in the
 * shape IHireEcoSpace asks for, optionally backed by a database. On construction it installs a new
 * TUtility on frmMain's static Utility, so the most recently built space is the one the forms'
 * utility points at. FormDriver reads private fields and calls private handlers by reflection, and
 * Boxes runs a step while a timer closes and counts any message boxes that open during it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Elrevia.Eco.Handles;
using Elrevia.Eco.Services;
using EvsaTo.JaldeNo;

namespace JaldeNo.Tests
{
    /// <summary>The model's ecospace in memory as the client's forms take it, with the client's utility on it.</summary>
    public class MemoryHireSpace : ModelEcoSpace, IHireEcoSpace
    {
        public MemoryHireSpace() : this(null) { }

        /// <summary>The same ecospace stored in a database when a mapper is given.</summary>
        public MemoryHireSpace(Elrevia.Eco.Persistence.PersistenceMapper mapper)
        {
            if (mapper != null) PersistenceMapper = mapper;
            Active = true;
            // The static utility and its root handle are replaced by each new space, so a test
            // that builds a second space repoints the forms at it.
            EvsaTo.JaldeNo.Units.frmMain.Utility = new TUtility(this);
            EvsaTo.JaldeNo.Units.frmMain.Utility.rhRoot.EcoSpace = this;
        }
        public IPersistenceService PersistenceService => (IPersistenceService)GetEcoService(typeof(IPersistenceService));
        public IDirtyListService DirtyListService => (IDirtyListService)GetEcoService(typeof(IDirtyListService));
        public IUndoService UndoService => (IUndoService)GetEcoService(typeof(IUndoService));
        public ITypeSystemService TypeSystemService => (ITypeSystemService)GetEcoService(typeof(ITypeSystemService));
        public IOclService OclService => (IOclService)GetEcoService(typeof(IOclService));
        public IOclPsService OclPsService => (IOclPsService)GetEcoService(typeof(IOclPsService));
        public IObjectFactoryService ObjectFactoryService => (IObjectFactoryService)GetEcoService(typeof(IObjectFactoryService));
        public IVariableFactoryService VariableFactoryService => (IVariableFactoryService)GetEcoService(typeof(IVariableFactoryService));
        public void UpdateDatabase() => PersistenceService.UpdateDatabaseWithList(DirtyListService.AllDirtyObjects());

        /// <summary>
        /// Counts the elements of the collection the OCL expression yields, for example 2 for an
        /// extent holding two objects.
        /// </summary>
        public int Count(string ocl) => OclService.Evaluate(ocl).GetAsCollection().Count;
    }

    /// <summary>Runs a form's own handlers and closes the message boxes they open, counting them.</summary>
    public static class FormDriver
    {
        private const BindingFlags Members = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

        public static T Field<T>(object form, string name)
        {
            // Walks from the runtime type up through its bases, since with DeclaredOnly a private
            // field is found only on the type that declares it.
            for (Type t = form.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, Members | BindingFlags.DeclaredOnly);
                if (f != null) return (T)f.GetValue(form);
            }
            throw new MissingFieldException(form.GetType().Name, name);
        }

        /// <summary>Calls the handler; returns how many message boxes it showed.</summary>
        public static int Click(object form, string handler)
        {
            MethodInfo m = null;
            for (Type t = form.GetType(); m == null && t != null; t = t.BaseType)
                m = t.GetMethod(handler, Members | BindingFlags.DeclaredOnly);
            // The handler gets the form as sender and empty event arguments, the shape a
            // designer-wired click handler takes.
            return Boxes(() => m.Invoke(form, new object[] { form, EventArgs.Empty }));
        }

        /// <summary>Runs the step, closing the message boxes it shows; returns how many.</summary>
        public static int Boxes(Action step)
        {
            int boxes = 0;
            // Ticks run only while the step pumps messages, as a modal message box does; each tick
            // closes every open box and counts it once.
            var timer = new Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                // ToList copies the matching forms first, since closing one changes
                // Application.OpenForms during the loop.
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.GetType().Name == "MessageBoxForm").ToList())
                {
                    boxes++;
                    box.Close();
                }
            };
            timer.Start();
            try { step(); }
            finally { timer.Stop(); }
            return boxes;
        }
    }
}
