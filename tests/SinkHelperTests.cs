/*
 * Checks through Raise that each of the four DispIds reaches its own handler with its arguments in
 * order, and that the value a handler assigns to the by-ref variant comes back in the returned
 * array. It also checks that a sink with no handlers set ignores every event and leaves the
 * variant as it was sent.
 */
namespace BraroVex.Tests {

    using System.Collections.Generic;
    using BraroVex.Stubs;
    using Xunit;

    public class SinkHelperTests {

        [Fact]
        public void EventsRaisedByDispIdReachTheirHandlersAndTheVariantGoesBack() {
            ValreVoServer server = new ValreVoServer();
            _DValreVoEvents_SinkHelper sink = new _DValreVoEvents_SinkHelper();
            List<string> got = new List<string>();
            // Each handler logs the incoming variant before overwriting it, so the log shows the
            // value that was sent and the returned array shows the new one.
            sink.m_NewInterviewDelegate = (string t, int s, int i, short n, ref object v) => { got.Add($"1 {t} {s} {i} {n} {v}"); v = "a1"; };
            sink.m_QuestionChangedDelegate = (string t, int s, int q, short n, ref object v) => { got.Add($"2 {t} {s} {q} {n} {v}"); v = "a2"; };
            sink.m_SurveyModifiedDelegate = (t, s) => got.Add($"3 {t} {s}");
            sink.m_NewInterview2Delegate = (string t, int s, int i, short n, short c, ref object v) => { got.Add($"4 {t} {s} {i} {n} {c} {v}"); v = "a4"; };
            server.Advise(sink);

            Assert.Equal("a1", server.Raise(1, "t", 10, 11, (short)1, "x1")[4]);
            Assert.Equal("a2", server.Raise(2, "t", 20, 21, (short)2, "x2")[4]);
            server.Raise(3, "t", 30);
            // NewInterview2 takes an extra short before the variant, so the variant is at index 5
            // rather than 4.
            Assert.Equal("a4", server.Raise(4, "t", 40, 41, (short)4, (short)-1, "x4")[5]);
            Assert.Equal(new[] { "1 t 10 11 1 x1", "2 t 20 21 2 x2", "3 t 30", "4 t 40 41 4 -1 x4" }, got);
        }

        [Fact]
        public void EventsWithoutHandlerAreDroppedWithTheVariantUnchanged() {
            ValreVoServer server = new ValreVoServer();
            server.Advise(new _DValreVoEvents_SinkHelper());

            Assert.Equal("x1", server.Raise(1, "t", 10, 11, (short)1, "x1")[4]);
            Assert.Equal("x2", server.Raise(2, "t", 20, 21, (short)2, "x2")[4]);
            server.Raise(3, "t", 30);
            Assert.Equal("x4", server.Raise(4, "t", 40, 41, (short)4, (short)0, "x4")[5]);
        }
    }
}
