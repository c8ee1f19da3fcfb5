/*
 * Holds the settings for regex-based tag filling: the pattern, and whether the extension is
 * dropped and the directory kept in the matched text. The common writing settings pass straight to
 * BasicWritingConfiguration. All three values are set once in the constructor and are read-only
 * afterwards.
 */
using ID3renamer.Core;
using ID3renamer.Writing;

namespace ID3renamer.Writing.Features.TagFromFilename
{
    class RegularExpressionFillingConfiguration : BasicWritingConfiguration
    {
        public string RegularExpressionPattern { get; private set; }
        public bool ExcludeExtension { get; private set; }
        public bool UseFullPath { get; private set; }

        public RegularExpressionFillingConfiguration(
            IMessageBoxes messageBoxes,
            string directory,
            bool subdirectories,
            Common.TagsUsage tags,
            bool confirmations,
            bool ignoreErrors,
            Common.FieldsTextsAndUsage fieldsTextsAndUsage,
            string regularExpressionPattern,
            bool excludeExtension,
            bool useFullPath)
            : base(
                messageBoxes,
                directory,
                subdirectories,
                tags,
                confirmations, 
                ignoreErrors,
                fieldsTextsAndUsage)
        {
            // The pattern is not checked here; an invalid one fails only when
            // RegularExpressionFilling constructs its Regex.
            RegularExpressionPattern = regularExpressionPattern;
            ExcludeExtension = excludeExtension;
            UseFullPath = useFullPath;
        }
    }
}
