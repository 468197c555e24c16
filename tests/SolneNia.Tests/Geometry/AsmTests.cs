// Animation state machines: the Sims4ASM XML object model read from XML and written back.
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Sims4ASM;
using Xunit;

namespace SolneNia.Tests.Geometry
{
    /// <summary>
    /// Checks how XmlSerializer maps AsmActionStandalone: which child elements become actions, the
    /// order they come in, and whether a write-then-read cycle keeps them.
    /// </summary>
    public class AsmTests
    {
        /// <summary>
        /// The sample holds four known action tags and one Unknown element. The first test expects
        /// exactly four actions, so Unknown is not read as an action. Inside the ControllerTree, a
        /// VariableJump is written before a Clip.
        /// </summary>
        const string Xml = """
            <AsmActionStandalone>
              <Stop />
              <Clip controller="a" clip="a_clip" mirror="true">
                <TransitionClassList><Transition /></TransitionClassList>
              </Clip>
              <Unknown />
              <CustomController name="cc">
                <ControllerTree>
                  <VariableJump reference_actor="x" />
                  <Clip controller="b" />
                </ControllerTree>
              </CustomController>
              <Reference target="3" />
            </AsmActionStandalone>
            """;

        /// <summary>
        /// Each call builds its own serializer. The cast throws if the root element does not map to
        /// AsmActionStandalone.
        /// </summary>
        static AsmActionStandalone Read(string xml) =>
            (AsmActionStandalone)new XmlSerializer(typeof(AsmActionStandalone)).Deserialize(new StringReader(xml));

        [Fact]
        public void ActionsReadByTagInDocumentOrder()
        {
            var asm = Read(Xml);

            Assert.Equal(new[] { typeof(Stop), typeof(Clip), typeof(CustomController), typeof(Reference) },
                asm.Actions.Select(x => x.GetType()));
            var clip = (Clip)asm.Actions[1];
            // This clip has controller "a" and mirror="true", and its ToString is expected to give
            // "*a".
            Assert.Equal("*a", clip.ToString());
            Assert.Single(clip.TransitionClassList);
            Assert.Equal(3, ((Reference)asm.Actions[3]).Target);

            var custom = (CustomController)asm.Actions[2];
            // The custom controller's only child is the same ControllerTree instance, not a copy.
            var tree = Assert.Single(((IAsmChildren)custom).Children);
            Assert.Same(custom.ControllerTree, tree);
            // The tree's actions come before its items.
            var children = ((IAsmChildren)custom.ControllerTree).Children.ToList();
            // So the Clip, written second in the XML, comes first here, and the VariableJump
            // follows it.
            Assert.Equal("b", Assert.IsType<Clip>(children[0]).ControllerName);
            Assert.Equal("x", Assert.IsType<VariableJump>(children[1]).ReferenceActor);
        }

        [Fact]
        public void WrittenBackReadsTheSame()
        {
            var serializer = new XmlSerializer(typeof(AsmActionStandalone));
            var sw = new StringWriter();
            // The parsed object is serialized to text, and that text is parsed again below.
            serializer.Serialize(sw, Read(Xml));

            var asm = Read(sw.ToString());
            Assert.Equal(4, asm.Actions.Count);
            Assert.Equal("a_clip", ((Clip)asm.Actions[1]).ClipName);
            // The VariableJump is the tree's only entry in Items, so the Clip beside it is not
            // stored there after the round trip either.
            Assert.IsType<VariableJump>(Assert.Single(((CustomController)asm.Actions[2]).ControllerTree.Items));
        }
    }
}
