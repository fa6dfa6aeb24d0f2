/*
 * Maps each QcScore value to a fixed background colour and a text colour for display. A static
 * dictionary, built once when the type initializes, holds one properties object per score. The two
 * extension methods look the score up and read one colour from that object. Each properties
 * subclass sets its values in its constructor through protected setters on the shared base class.
 */
using System.Collections.Generic;
using System.Windows.Media;
using Talrarel.Common.Enums;

namespace Talrarel.KorDss.Common.Extensions
{
    public static class QCScoreExtension
    {
        /// <summary>
        /// Holds entries for Good, Bad, Warning and Unknown only; looking up a score with no entry
        /// here throws KeyNotFoundException, because neither extension method has a fallback.
        /// </summary>
        private static readonly Dictionary<QcScore, IQCScoreProperties> QCScorePropertiesClasses = new Dictionary<QcScore, IQCScoreProperties>
                                                                                                  {
                                                                                                      {QcScore.Good, new QCScoreProperties_Good()},
                                                                                                      {QcScore.Bad, new QCScoreProperties_Bad()},
                                                                                                      {QcScore.Warning, new QCScoreProperties_Warning()},
                                                                                                      {QcScore.Unknown, new QCScoreProperties_Unknown()}
                                                                                                  };

        /// <summary>
        /// Background colour for the score, e.g. QcScore.Bad yields the colour parsed from
        /// "#FF2F1A".
        /// </summary>
        public static Color DisplayColor(this QcScore qcScore)
        {
            return QCScorePropertiesClasses[qcScore].DisplayColor;
        }

        /// <summary>
        /// Text colour to draw on top of DisplayColor; every subclass shown sets it to white.
        /// </summary>
        public static Color ForegroundTextColor(this QcScore qcScore)
        {
            return QCScorePropertiesClasses[qcScore].ForegroundTextColor;
        }
    }

    /// <summary>
    /// Setters are protected, so values can only be filled in by subclasses; callers see read-only
    /// properties.
    /// </summary>
    public class BaseQCScoreProperties : IQCScoreProperties
    {
        public QcScore QcScore { get; protected set; }

        public Color DisplayColor { get; protected set; }
        public Color ForegroundTextColor { get; protected set; }
    }

    public class QCScoreProperties_Good : BaseQCScoreProperties
    {
        public QCScoreProperties_Good()
        {
            QcScore = QcScore.Good;
            // ColorConverter.ConvertFromString returns object, so the cast to Color is required.
            DisplayColor = (Color) ColorConverter.ConvertFromString("#47B65F");
            ForegroundTextColor = Colors.White;
        }
    }

    public class QCScoreProperties_Bad : BaseQCScoreProperties
    {
        public QCScoreProperties_Bad()
        {
            QcScore = QcScore.Bad;
            DisplayColor = (Color) ColorConverter.ConvertFromString("#FF2F1A");
            ForegroundTextColor = Colors.White;
        }
    }

    public class QCScoreProperties_Warning : BaseQCScoreProperties
    {
        public QCScoreProperties_Warning()
        {
            QcScore = QcScore.Warning;
            DisplayColor = (Color) ColorConverter.ConvertFromString("#FF9C22"); ;
            ForegroundTextColor = Colors.White;
        }
    }

    public class QCScoreProperties_Unknown : BaseQCScoreProperties
    {
        public QCScoreProperties_Unknown()
        {
            QcScore = QcScore.Unknown;
            // Unknown uses a named colour instead of a parsed hex string.
            DisplayColor = Colors.DarkGray;
            ForegroundTextColor = Colors.White;
        }
    }
}
