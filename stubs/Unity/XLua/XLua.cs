// Stand-in for xLua: the [Hotfix] marker attribute (it only acts after xLua's IL injection, which
// this build has not) and LuaEnv, whose DoString runs the chunk on the MoonSharp Lua interpreter.
using System;
using System.IO;
using System.Runtime.CompilerServices;
using MoonSharp.Interpreter;
using MoonSharp.Interpreter.Loaders;

namespace XLua
{
    public enum HotfixFlag
    {
        Stateless = 0,
    }

    /// <summary>Marks a class whose methods hotfix Lua may replace.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class HotfixAttribute : Attribute
    {
        public HotfixFlag Flag { get; private set; }

        public HotfixAttribute(HotfixFlag e = HotfixFlag.Stateless)
        {
            Flag = e;
        }
    }

    /// <summary>A Lua state.</summary>
    public class LuaEnv
    {
        static LuaEnv()
        {
            // MoonSharp takes this assembly (named UnityEngine) for Unity and, setting up, prints an error
            // about Unity's asset loader to standard output; Lua files come from the file system here.
            TextWriter output = Console.Out;
            Console.SetOut(TextWriter.Null);
            try
            {
                RuntimeHelpers.RunClassConstructor(typeof(Script).TypeHandle);
            }
            finally
            {
                Console.SetOut(output);
            }
            Script.DefaultOptions.ScriptLoader = new FileSystemScriptLoader();
        }

        private readonly Script script = new Script();

        /// <summary>Runs a chunk and gives its return values.</summary>
        public object[] DoString(string chunk, string chunkName = "chunk")
        {
            DynValue result = script.DoString(chunk, null, chunkName);
            if (result.Type == DataType.Tuple)
            {
                return Array.ConvertAll(result.Tuple, v => v.ToObject());
            }
            return result.IsVoid() ? new object[0] : new object[] { result.ToObject() };
        }
    }
}
