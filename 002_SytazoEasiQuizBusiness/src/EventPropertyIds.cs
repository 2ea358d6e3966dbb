/*
 * Holds the property keys that go with reported tracking events, as compile-time string constants.
 * Because C# inlines const values into the code that uses them, changing a value takes effect in
 * another assembly only after that assembly is rebuilt.
 */
namespace Sytazo.EasiQuiz.Business
{
    /// <summary>
    /// 埋点上报属性ID
    /// </summary>
    public static class EventPropertyIds
    {
        public const string Stage = "Stage";
        public const string Subject = "Subject";
        public const string Level = "Level";
        public const string AppVersion = "AppVersion";
        public const string Channel = "Channel";

        public const string FunctionExpressionEditConfirmWay = "FunctionExpressionEditConfirmWay";
        public const string ColorSetSource = "ColorSetSource";
        public const string ColorValue = "ColorValue";
        public const string CoursewareTemplateSelecteWay = "CoursewareTemplateSelecteWay";
        /// <summary>
        /// The odd spellings of this value and of MoveEntry's are the reported key values. Correcting
        /// them would start a new property apart from the data already collected.
        /// </summary>
        public const string CoursewareTemplateName = "CoursewareTemplatEQame";
        public const string ActivityKey = "ActivityKey";
        public const string ActivityId = "ActivityId";
        public const string ActivityMaterialCount = "ActivityMaterialCount";
        public const string EasiExplorerFileType = "EasiExplorerFileType";
        public const string EasiExplorerInsertWay = "EasiExplorerInsertWay";
        public const string EasiExplorerFileSource = "EasiExplorerFileSource";
        public const string SoftwareLaunchElapsed = "SoftwareLaunchElapsed";
        /// <summary>
        /// Unlike most values here, this one uses underscores, and it must be sent exactly as
        /// written to match the same property.
        /// </summary>
        public const string FixPictureDpiCount = "Fix_Picture_Dpi_Count";
        /// <summary>
        /// The reported key is the bare value "Elapsed", not the longer member name.
        /// </summary>
        public const string FixCoursewareElapsed = "Elapsed";
        /// <summary>
        /// App_Version and AppVersion are separate keys, so data under one does not show under the
        /// other.
        /// </summary>
        public const string CoursewareAppVersion = "App_Version";
        public const string CoursewareCreatedAppVersion = "Created_App_Version";
        public const string ResponserQuestionType = "ResponserQuestionType";
        public const string ResponserQuestionNumber = "ResponserQuestionNumber";
        /// <summary>
        /// The value leaves out the Detection suffix of the member name, as does
        /// VelsatecServiceDetection's value.
        /// </summary>
        public const string McuDetection = "Mcu";
        public const string McuIOCount = "McuIOCount";
        public const string McuVersion = "McuVersion";
        public const string TouchVersion = "TouchVersion";
        public const string AndroidVersion = "AndroidVersion";
        public const string VelsatecServiceDetection = "VelsatecService";
        public const string ShareType = "ShareType";
        public const string ExpiredDay = "ExpiredDay";
        public const string MoveEntry = "MoveEQtry";
        public const string MoveResult = "MoveResult";
    }
}
