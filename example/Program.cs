/*
 * Hooks handlers onto a sink, advises it to the server, raises a SurveyModified and then a
 * NewInterview event by DispId, and prints the value the NewInterview handler leaves in the by-ref
 * variant.
 */
namespace BraroVex.Example {

    using System;
    using BraroVex.Stubs;

    /// <summary>
    /// Listens to the stand-in server, prints the events it raises and answers NewInterview
    /// through the VARIANT.
    /// </summary>
    public static class Program {

        public static void Main() {
            ValreVoServer server = new ValreVoServer();
            _DValreVoEvents_SinkHelper sink = new _DValreVoEvents_SinkHelper();
            sink.m_SurveyModifiedDelegate = (strToken, lSurveyID) =>
                Console.WriteLine($"SurveyModified: token {strToken}, survey {lSurveyID}");
            sink.m_NewInterviewDelegate = (string strToken, int lSurveyID, int lInterviewID, short nNotificationType, ref object pvarInterview) => {
                Console.WriteLine($"NewInterview: token {strToken}, survey {lSurveyID}, interview {lInterviewID}, type {nNotificationType}, {pvarInterview}");
                pvarInterview = "received";
            };
            server.Advise(sink);

            server.Raise(3, "abc", 7);
            // DispId 1 is NewInterview, and its fifth argument is the by-ref variant, so args[4]
            // comes back as "received". The short is cast because reflection won't narrow a boxed
            // int.
            object[] args = server.Raise(1, "abc", 7, 42, (short)1, "<interview/>");
            Console.WriteLine($"Server got back: {args[4]}");
        }
    }
}
