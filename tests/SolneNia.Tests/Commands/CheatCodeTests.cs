// Tests of the cheat console's registry. StudioCheatCodes' static constructor registers every
// command class by its StudioCheatCode attributes; its assembly scan loads the WPF windows too, so
// it runs on Windows only. Here the rule it rests on: the codes are distinct and lower case (Process
// lowers what is typed and looks it up as it is). A command class may carry none: the menu runs it.
using System;
using System.Linq;
using System.Reflection;
using SolneNia.Shared.Common;
using Xunit;

namespace SolneNia.Tests.Commands
{
    public class CheatCodeTests
    {
        [Fact]
        public void CheatCodesAreDistinctAndLowerCase()
        {
            Type[] types;
            try { types = typeof(StudioPackageCommand).Assembly.GetTypes(); }
            catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
            var commands = types.Where(t => typeof(StudioPackageCommand).IsAssignableFrom(t) && !t.IsAbstract && !t.IsGenericTypeDefinition).ToArray();

            var codes = commands.SelectMany(t => t.GetCustomAttributes<StudioCheatCodeAttribute>(false)).Select(x => x.Code).ToArray();
            Assert.Equal(codes.Length, codes.Distinct().Count());
            Assert.All(codes, c => Assert.Equal(c.ToLower().Trim(), c));
        }

        // List shows each code by its attribute's text: the code, its description and, for a
        // deprecated code, the menu it moved to (Process alerts with that menu too).
        [Fact]
        public void AListedCodeShowsItsDescriptionAndTheMenuItMovedTo()
        {
            Assert.Equal("cc", new StudioCheatCodeAttribute("cc").ToString());
            var moved = new StudioCheatCodeAttribute("x") { Description = "Does x.", MenuDeprecatedMessage = new[] { "menu_help" } };
            Assert.True(moved.Deprecated);
            Assert.Equal($"x:\nDoes x. (DEPRECATED: Use menu option {SolneNia.Resources.Strings.menu_help} instead)", moved.ToString());
            Assert.False(new StudioCheatCodeAttribute("y") { MenuDeprecatedMessage = new string[0] }.Deprecated);
        }
    }
}
