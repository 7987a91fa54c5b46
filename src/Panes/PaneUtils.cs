/*
 * Fills a ComboBox with the localized, visible choices of an enumeration parameter and selects its
 * current value. It first rebuilds the parameter's two localized lookup tables from Items2Val, so
 * repeated calls do not accumulate entries. It then lists the values in ascending numeric order.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Cognex.GalnoRia.DataMan.UI.Panes;
using Cognex.GalnoRia.DataMan.UIBase;
using Cognex.GalnoRia.DataMan.DataObjects.Parameters;
using System.Windows.Forms;
using Cognex.GalnoRia.DataMan.UI.Resources;
using System.Text.RegularExpressions;


namespace Cognex.GalnoRia.DataMan.UI.Panes{
    static class PaneUtils{
        internal static void InitEnumerationCombo(ComboBox comboBox, EnumerationParameter enumerationParameter)
        {
            comboBox.Items.Clear();

            enumerationParameter.ItemLocalizedToVal.Clear();
            enumerationParameter.Val2ItemLocalized.Clear();

            // Joining every match keeps only ASCII letters and digits, so an item "Code 128-A"
            // becomes the resource key "Code128A"; if no resource exists, the raw item text is
            // shown instead.
            System.Text.RegularExpressions.Regex alphaNumeric = new System.Text.RegularExpressions.Regex("[A-Za-z0-9]*");
            foreach (String item in enumerationParameter.Items2Val.Keys)
            {
                System.Text.RegularExpressions.MatchCollection mc = alphaNumeric.Matches(item);
                string validString = "";
                for (int index = 0; index < mc.Count; index++)
                    validString += mc[index].Value;

                string localizedString = UIResources.GetString(validString);
                if(localizedString == null)
                    localizedString = item; 

                enumerationParameter.ItemLocalizedToVal.Add(localizedString, enumerationParameter.Items2Val[item]);
                enumerationParameter.Val2ItemLocalized.Add(enumerationParameter.Items2Val[item], localizedString);
            }

            int[] enumValues = new int[enumerationParameter.Val2ItemLocalized.Keys.Count];
            enumerationParameter.Val2ItemLocalized.Keys.CopyTo(enumValues, 0);

            // Sorting makes the list follow the numeric values: values 4, 1, 2 are listed as 1, 2,
            // 4, whatever order the table yields them in.
            System.Collections.ArrayList sortedEnumValues = new System.Collections.ArrayList();
            sortedEnumValues.AddRange(enumValues);
            sortedEnumValues.Sort();

            foreach (int enumValue in sortedEnumValues)
            {
                // Values whose Val2Show text reads "false" in any letter case are left out of the
                // list but stay in both lookup tables.
                if (!((string)(enumerationParameter.Val2Show[enumValue])).ToLower().Equals("false"))
                {
                    comboBox.Items.Add(enumerationParameter.Val2ItemLocalized[enumValue]);
                }
            }

            comboBox.SelectedItem = enumerationParameter.Val2ItemLocalized[enumerationParameter.Value];
        }
    }
}
