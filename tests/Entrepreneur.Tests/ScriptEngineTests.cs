using System;
using Xunit;

namespace Entrepreneur.Tests
{
    public class ScriptEngineTests
    {
        public class Target
        {
            public float Total;
            public string Said = "";
            public void Add(float amount) { Total += amount; }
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

            Assert.Equal(10.5f, target.Total);
            Assert.Equal("ababab", target.Said);
        }

        [Fact]
        public void ExecRefusesAnUndefinedMethod()
        {
            ScriptEngine engine = new ScriptEngine();
            Assert.Throws<MethodAccessException>(() => engine.Exec("Missing(1)"));
        }
    }
}
