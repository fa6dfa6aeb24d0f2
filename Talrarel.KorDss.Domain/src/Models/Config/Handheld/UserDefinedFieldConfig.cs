/*
 * Groups the user-defined field settings: a list of included field names plus two option slots.
 * Each slot holds an on/off flag and a selected field name. New instances start with an empty
 * list, both slots disabled and empty selections.
 */
using System.Collections.Generic;

namespace Talrarel.KorDss.Domain.Models.Config.Handheld
{
    public class UserDefinedFieldConfig
    {
        /// <summary>
        /// A limit on field count; IncludedFields itself does not enforce it.
        /// </summary>
        public const int MaxUserDefinedFieldCount = 100; 
        public IList<string> IncludedFields { get; set; }
        public UserDefinedFieldOption Field1 { get; set; }
        public UserDefinedFieldOption Field2 { get; set; }

        public UserDefinedFieldConfig()
        {
            IncludedFields = new List<string>();
            Field1 = new UserDefinedFieldOption();
            Field2 = new UserDefinedFieldOption();
        }
    }

    public class UserDefinedFieldOption
    {
        public bool IsEnabled { get; set; }
        public string SelectedField { get; set; }

        public UserDefinedFieldOption()
        {
            SelectedField = "";
        }
    }
}
