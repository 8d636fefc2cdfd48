/*
 * Holds the helpers the other test classes share and a few tests of program start and the main
 * window. Call reaches non-public methods by reflection, and Setting and Database work on the
 * evmenia.mdb SQLite file in the program folder. MainWindow builds a StartUp through its
 * non-public constructor, and Screens reads the window's stack of open screens. The tests check
 * the single-instance message, the menu as first screen, closing back down the stack, the tip flag
 * and the language setting.
 */
using System;
using System.Collections;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;
using System.Reflection;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using EvmeNia.Common.CompoundControls;
using EvmeNia.Common.Utilities;
using EvmeNia.CompoundControls;
using EvmeNia.Forms;
using Microsoft.Win32;
using NUnit.Framework;

namespace EvmeNia.Tests
{
    public class StartTests
    {
        /// <summary>
        /// Walks from the object's own type up through its base types and looks only at the methods
        /// declared at each level. It invokes the first method whose name and parameter count
        /// match, so a derived method wins over a base one, and overloads with the same count are
        /// not told apart. Arguments are passed as given, so their types must fit or Invoke throws.
        /// </summary>
        public static object Call(object target, string method, params object[] arguments)
        {
            for (Type type = target.GetType(); type != null; type = type.BaseType)
            {
                foreach (MethodInfo candidate in type.GetMethods(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.DeclaredOnly))
                {
                    if (candidate.Name == method && candidate.GetParameters().Length == arguments.Length)
                    {
                        return candidate.Invoke(target, arguments);
                    }
                }
            }
            // Thrown when no type in the chain has a matching method.
            throw new MissingMethodException(target.GetType().Name, method);
        }

        public static string Setting(string name)
        {
            // Each call opens and disposes its own connection and returns the named row's
            // ITEM_VALUE as text.
            using (SqliteConnection connection = Database())
            {
                SqliteCommand command = new SqliteCommand("SELECT ITEM_VALUE FROM COMMON_ITEMS WHERE NAME = @name", connection);
                command.Parameters.AddWithValue("@name", name);
                return Convert.ToString(command.ExecuteScalar());
            }
        }

        public static SqliteConnection Database()
        {
            // The caller owns the open connection and must dispose it.
            SqliteConnection connection = new SqliteConnection("Data Source=" + Path.Combine(TestProgram.ProgramFolder, "evmenia.mdb"));
            connection.Open();
            return connection;
        }

        public static StartUp MainWindow()
        {
            // Passing true lets Activator use a non-public parameterless constructor.
            return (StartUp)Activator.CreateInstance(typeof(StartUp), true);
        }

        private static Stack Screens(StartUp window)
        {
            // m_UIControls is the window's stack of open screens, and Peek gives the one on top.
            return (Stack)typeof(StartUp).GetField("m_UIControls", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(window);
        }

        [Test]
        public void SecondCopyOfTheProgramIsRefused()
        {
            // StartMessages is gathered by TestProgram at start. This test only checks that the
            // single-instance message is among them.
            Assert.That(TestProgram.StartMessages, Has.Member("An instance of EvmeNia is already in use."));
        }

        [Test]
        public void MainWindowOpensOnTheMainMenu()
        {
            using (StartUp window = MainWindow())
            {
                Assert.That(Screens(window).Peek(), Is.InstanceOf<NewStartUp>());
                Assert.That(window.Controls.Contains((Control)Screens(window).Peek()));
            }
        }

        [Test]
        public void ClosingAScreenShowsTheOneBelowAndClosingTheLastAsks()
        {
            using (StartUp window = MainWindow())
            using (MessageBoxes boxes = new MessageBoxes())
            {
                BaseControl menu = (BaseControl)Screens(window).Peek();
                // Raising the change event from the menu puts Business Details on top of the
                // stack.
                Call(menu, "OnChangeControlTypeEvent", UIControlFactory.ControlType.BusinessDetails, CommonUtilities.Mode.Read);
                BaseControl details = (BaseControl)Screens(window).Peek();
                Assert.That(details, Is.InstanceOf<BusinessDetails>());

                // Closing it brings the menu back to the top and back into the window's controls.
                Call(details, "OnDoActionType", UIControlFactory.ActionType.Close);
                Assert.That(Screens(window).Peek(), Is.SameAs(menu));
                Assert.That(window.Controls.Contains(menu));

                // Answering No to the exit question leaves the window with only the menu on its
                // stack.
                boxes.Answer = "No";
                Call(menu, "OnControlActionEvent", UIControlFactory.ActionType.EvmeNiaExit, CommonUtilities.Mode.None);
                Assert.That(boxes.Shown, Has.Member("You are about to exit EvmeNia. Do you want to continue?"));
                Assert.That(Screens(window).Count, Is.EqualTo(1));
            }
        }

        [Test]
        public void TipScreenStoresTheShowTipsChoice()
        {
            using (TipScreenDialog tips = new TipScreenDialog())
            {
                // Unticking writes TipFlag to the database at once, with no save step.
                CheckBox showTips = (CheckBox)tips.Controls.Find("chkShowTipsOnStartup", false)[0];
                showTips.Checked = false;
                Assert.That(Setting("TipFlag"), Is.EqualTo("False"));
                showTips.Checked = true;
                Assert.That(tips.TipFlag, Is.EqualTo("True"));
            }
        }

        [Test]
        public void MainWindowTakesTheLanguageSetting()
        {
            CultureInfo before = Thread.CurrentThread.CurrentUICulture;
            using (SqliteConnection connection = Database())
            {
                // The language is set before the window is built. The finally block sets it to
                // en-US and restores the thread's old culture.
                new SqliteCommand("UPDATE COMMON_ITEMS SET ITEM_VALUE = 'fr-FR' WHERE NAME = 'Default Language'", connection).ExecuteNonQuery();
                try
                {
                    using (StartUp window = MainWindow())
                    {
                        Assert.That(Thread.CurrentThread.CurrentUICulture.Name, Is.EqualTo("fr-FR"));
                    }
                }
                finally
                {
                    new SqliteCommand("UPDATE COMMON_ITEMS SET ITEM_VALUE = 'en-US' WHERE NAME = 'Default Language'", connection).ExecuteNonQuery();
                    Thread.CurrentThread.CurrentUICulture = before;
                }
            }
        }
    }
}
