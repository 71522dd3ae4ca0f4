namespace BraroVex {

    /// <summary>
    /// Sink advised to the server: forwards each event to its handler delegate, the VARIANT by ref
    /// so that what a handler sets goes back to the server; an event with no handler is dropped.
    /// </summary>
    public sealed class _DValreVoEvents_SinkHelper : _DValreVoEvents {

        public _DValreVoEvents_NewInterviewEventHandler m_NewInterviewDelegate;
        public _DValreVoEvents_QuestionChangedEventHandler m_QuestionChangedDelegate;
        public _DValreVoEvents_SurveyModifiedEventHandler m_SurveyModifiedDelegate;
        public _DValreVoEvents_NewInterview2EventHandler m_NewInterview2Delegate;

        public void NewInterview(string strToken, int lSurveyID, int lInterviewID, short nNotificationType, ref object pvarInterview) {
            m_NewInterviewDelegate?.Invoke(strToken, lSurveyID, lInterviewID, nNotificationType, ref pvarInterview);
        }

        public void QuestionChanged(string strToken, int lSurveyID, int lQuestionID, short nNotificationType, ref object pvntQuestionXML) {
            m_QuestionChangedDelegate?.Invoke(strToken, lSurveyID, lQuestionID, nNotificationType, ref pvntQuestionXML);
        }

        public void SurveyModified(string strToken, int lSurveyID) {
            m_SurveyModifiedDelegate?.Invoke(strToken, lSurveyID);
        }

        public void NewInterview2(string strToken, int lSurveyID, int lInterviewID, short nNotificationType, short isCompleted, ref object pvarInterview) {
            m_NewInterview2Delegate?.Invoke(strToken, lSurveyID, lInterviewID, nNotificationType, isCompleted, ref pvarInterview);
        }
    }
}
