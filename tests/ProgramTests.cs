/*
 * Tests a console question-answering program by swapping in scripted standard input, capturing
 * standard output, and invoking the entry point of the assembly loaded as "Program" with an empty
 * argument array. Each test then checks the printed text: random answers drawn from a fixed set, a
 * rebuke for blank lines, fixed replies to set phrases in any letter case, and the console colour
 * being restored on exit. Console input, output and colour are process-wide, so every run replaces
 * them.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using Xunit;

namespace CalvaRix.Tests
{
    public class ProgramTests
    {
        /// <summary>
        /// Every text after "Ferris says: " must be one of these five.
        /// </summary>
        static readonly string[] Answers =
        {
            "Sure, why not?",
            "No. Just...no.",
            "Probably.",
            "I think you know the answer to that...",
            "I don't know. My answers are preprogrammed.",
        };

        // Runs the program's own Main on the given lines and returns what it printed.
        static string Run(params string[] lines)
        {
            var output = new StringWriter();
            // The trailing newline completes the last line, so the program reads it whole before
            // input ends.
            Console.SetIn(new StringReader(string.Join("\n", lines) + "\n"));
            Console.SetOut(output);
            // Invoke runs Main synchronously, so all output is captured before it returns.
            Assembly.Load("Program").EntryPoint.Invoke(null, new object[] { new string[0] });
            return output.ToString();
        }

        [Fact]
        public void QuestionsGetRandomAnswers()
        {
            var output = Run(Enumerable.Repeat("Will it rain?", 25).Append("q").ToArray());
            // Skipping the text before the first prefix leaves one piece per answer, cut at its
            // newline, so 25 questions give 25 answers.
            var said = output.Split("Ferris says: ").Skip(1)
                .Select(part => part.Split(Environment.NewLine)[0]).ToList();
            Assert.Equal(25, said.Count);
            Assert.All(said, answer => Assert.Contains(answer, Answers));
            // Twenty-five draws from five answers being all identical is very unlikely, so this
            // checks that a choice is made.
            Assert.True(said.Distinct().Count() > 1);
            Assert.EndsWith("Type your question: ", output);
        }

        [Fact]
        public void EmptyLineIsRebukedAndLoopGoesOn()
        {
            var output = Run("", "Why?", "q");
            Assert.Contains("You're supposed to ask a question, dumbass.", output);
            Assert.Contains("Ferris says: ", output);
        }

        [Fact]
        public void FixedPhrasesGetFixedRepliesInAnyCase()
        {
            var output = Run("penis", "DICK", "vagina", "faggot", "fuck you", "you suck", "i love you", "q");
            foreach (var reply in new[] { "Real mature, asshole.", "That's like the pot calling the kettle black.",
                "Creative, aren't we?", "Takes one to know one, faggot.", "Fuck you right back bro",
                "You know I'm not real, right?", "Don't tell my wife!" })
                Assert.Contains(reply, output);
            // None of these phrases gets a random answer.
            Assert.DoesNotContain("Ferris says: ", output);
        }

        [Fact]
        public void UpperCaseQQuitsAndRestoresColour()
        {
            // A non-default colour shows whether Main puts back the colour it found.
            Console.ForegroundColor = ConsoleColor.Cyan;
            var output = Run("Q", "Will it rain?");
            Assert.DoesNotContain("Ferris says: ", output);
            Assert.Equal(ConsoleColor.Cyan, Console.ForegroundColor);

            // Input that ends without "q" quits the same way.
            Console.ForegroundColor = ConsoleColor.Cyan;
            Assert.Contains("Ferris says: ", Run("Will it rain?"));
            Assert.Equal(ConsoleColor.Cyan, Console.ForegroundColor);
        }
    }
}
