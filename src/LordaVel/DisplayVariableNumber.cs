/*
 * Each frame shows a saved integer variable as a fixed-point number: the integer is divided by ten
 * to the power of decimalPlace and formatted with that many decimals, so 1234 with 2 places shows
 * 12.34 between Prefix and Suffix.
 */
using LordaVel;
using UnityEngine;
using UnityEngine.UI;

namespace LordaVel
{
    public class DisplayVariableNumber : MonoBehaviour
    {
        [SavedVariableName]
        public string Variable;
        public int decimalPlace;
        public string Prefix;
        public string Suffix;

        private Text _text;

        public int sortingOrder = 100;

        private Text text
        {
            get
            {
                if (_text == null)
                {
                    _text = GetComponent<Text>();
                }
                return _text;
            }
        }

        private void Update()
        {
            var value = SavedVariable.ByName[Variable].Integer / Mathf.Pow(10, decimalPlace);
            text.text = string.Empty + Prefix + value.ToString("F" + decimalPlace) + Suffix;
        }
    }
}
