using System;
using Xunit;

namespace Entrepreneur.Tests
{
    public class ScriptEngineTests
    {
        public class Target
        {
            public float Total;
            public System.Collections.Generic.List<float> Added = new System.Collections.Generic.List<float>();
            public string Said = "";
            public void Add(float amount) { Total += amount; Added.Add(amount); }
            public void Say(string text, int times) { for (int i = 0; i < times; i++) Said += text; }
        }

        [Fact]
        public void ExecRunsStatementsWithVariablesAndArithmetic()
        {
            Target target = new Target();
            ScriptEngine engine = new ScriptEngine();
            engine.AddMethod("Add", target, "Add");
            engine.AddMethod("Say", target, "Say");
            engine.AddVariable("base", 4);

            engine.Exec("Add({base}*2); Add(10/4);\r\nSay(\"ab\", 1+2)");

            // 10.5 is 4*2 plus 10/4; 10/4 gives 2.5, so division is not cut to whole numbers.
            Assert.Equal(10.5f, target.Total);
            Assert.Equal("ababab", target.Said);

            // a quoted text is passed as it is written, even with a sign or a bracket in it
            target.Said = "";
            engine.Exec("Say(\"up-to-date (v2)\", 1)");
            Assert.Equal("up-to-date (v2)", target.Said);

            // the documented signed argument, chains run left to right, each bracket with its own pair
            target.Added.Clear();
            engine.Exec("Add(-0.1000); Add(+0.1); Add(10-2-3); Add(8/4/2); Add((1+2)*(3+4)); Add(5-(1-3)*2)");
            // 10-2-3 gives 5, not the 11 of 10-(2-3); 8/4/2 gives 1; (1+2)*(3+4) gives 21;
            // 5-(1-3)*2 gives 9.
            Assert.Equal(new float[] { -0.1f, 0.1f, 5, 1, 21, 9 }, target.Added);

            // on a machine whose numbers have a decimal comma the script's dot reads the same; an int takes a fraction rounded
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                target.Added.Clear();
                target.Said = "";
                engine.Exec("Add(0.5*3); Say(\"x\", 5/2)");
            }
            finally
            {
                // The culture is restored in finally so a failed Exec does not leave de-DE on this
                // thread for later tests.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
            // Read under de-DE rules, the dot is a group sign and "0.5" would become 5, giving 15
            // here.
            Assert.Equal(new float[] { 1.5f }, target.Added);
            // 5/2 gives 2.5, and the int parameter receives 2, so the text is written twice.
            Assert.Equal("xx", target.Said);
        }

        [Fact]
        public void ExecRefusesAnUndefinedMethod()
        {
            ScriptEngine engine = new ScriptEngine();
            // An unregistered name throws instead of being skipped.
            Assert.Throws<MethodAccessException>(() => engine.Exec("Missing(1)"));
        }
    }
}
