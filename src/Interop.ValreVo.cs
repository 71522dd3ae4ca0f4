/*
 * Declares the dispatch event contract that a COM server raises toward its clients, plus one .NET
 * delegate per event so managed code can attach handlers with the same parameter shapes. The
 * interface is bound to the server by its GUID and imported rather than defined here. Each event
 * carries a BSTR token and a survey id, and most add an integer id, a notification type and a
 * VARIANT payload. The delegates are hidden from COM and exist only for the managed side of the
 * event wiring.
 */
namespace BraroVex {

    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    /// <summary>
    /// Dispatch-only event interface: the server raises
    /// these by DispId through IDispatch::Invoke, so member order in this declaration does not
    /// matter but the DispId values must match the server's type library.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [TypeLibType(TypeLibTypeFlags.FDispatchable)]
    [Guid("C3ABD830-3002-4476-9932-C2664902C38C")]
    [ComImport()]
    public interface _DValreVoEvents {
        
        /// <summary>
        /// The payload is marshalled as a VARIANT by reference, so its runtime type must be checked
        /// before casting. Any value a handler assigns is passed back to the caller.
        /// </summary>
        [DispId(1)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewInterview([MarshalAs(UnmanagedType.BStr)] string strToken, 
                          int lSurveyID, 
                          int lInterviewID, 
                          short nNotificationType, 
                          [MarshalAs(UnmanagedType.Struct)] ref object pvarInterview);
        
        /// <summary>
        /// Same shape as NewInterview, but the third argument is a question id and the VARIANT
        /// carries the question payload.
        /// </summary>
        [DispId(2)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void QuestionChanged([MarshalAs(UnmanagedType.BStr)] string strToken, 
                             int lSurveyID, 
                             int lQuestionID, 
                             short nNotificationType, 
                             [MarshalAs(UnmanagedType.Struct)] ref object pvntQuestionXML);
        
        /// <summary>
        /// Only identifies the survey and carries no payload, so a handler has to fetch any changed
        /// state itself.
        /// </summary>
        [DispId(3)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void SurveyModified([MarshalAs(UnmanagedType.BStr)] string strToken, 
                            int lSurveyID);
        
        /// <summary>
        /// Differs from NewInterview only by isCompleted, inserted before the VARIANT. It arrives
        /// as a 16-bit integer rather than bool, so the handler must interpret the value itself.
        /// </summary>
        [DispId(4)]
        [MethodImpl(MethodImplOptions.PreserveSig | MethodImplOptions.InternalCall)]
        void NewInterview2([MarshalAs(UnmanagedType.BStr)] string strToken, 
                           int lSurveyID, 
                           int lInterviewID, 
                           short nNotificationType, 
                           short isCompleted, 
                           [MarshalAs(UnmanagedType.Struct)] ref object pvarInterview);
    }

    /// <summary>
    /// The parameter list and marshalling attributes must stay identical to the NewInterview
    /// member, or handlers will not match the event signature.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_NewInterviewEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
                                                                        int lSurveyID, 
                                                                        int lInterviewID, 
                                                                        short nNotificationType, 
                                                                        [MarshalAs(UnmanagedType.Struct)] ref object pvarInterview);

    /// <summary>
    /// Mirrors the QuestionChanged member argument for argument, including the by-reference
    /// VARIANT.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_QuestionChangedEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
                                                                           int lSurveyID, 
                                                                           int lQuestionID, 
                                                                           short nNotificationType, 
                                                                           [MarshalAs(UnmanagedType.Struct)] ref object pvntQuestionXML);

    /// <summary>
    /// Mirrors SurveyModified, with only the token and the survey id.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_SurveyModifiedEventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
                                                                          int lSurveyID);

    /// <summary>
    /// Keep the argument order the same as NewInterview2, with isCompleted before the VARIANT.
    /// </summary>
    [ComVisible(false)]
    public delegate void _DValreVoEvents_NewInterview2EventHandler([MarshalAs(UnmanagedType.BStr)] string strToken, 
                                                                         int lSurveyID, 
                                                                         int lInterviewID, 
                                                                         short nNotificationType, 
                                                                         short isCompleted, 
                                                                         [MarshalAs(UnmanagedType.Struct)] ref object pvarInterview);
}
