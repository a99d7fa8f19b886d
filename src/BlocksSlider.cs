/*
 * Builds a row of block images beside a Slider and colours them to show two saved integer values.
 * Awake clones the block template once per whole step of the slider range, parents each clone to
 * the template's parent, tints those below the slider's current value with backupColor and hides
 * the template. Each OnEnable repaints the row from the two saved variables, which are looked up
 * by name in SavedVariable.ByName on first use and cached.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

[RequireComponent(typeof(Slider))]
public class BlocksSlider : MonoBehaviour
{
    public GameObject block;
    public Color backupColor;
    public Color sliderColor;

    #region VARIABLESLIDER COPY

    private Slider _slider;

    public string BackupVariable;
    private LordaVel.SavedVariable _BackupVariableData;

    public string Variable;
    private LordaVel.SavedVariable _VariableData;
    #endregion VARIABLESLIDER COPY

    /// <summary>
    /// Filled only by Awake. SetSlider indexes it over the same maxValue - minValue + 1 range, so
    /// both loops must produce the same count.
    /// </summary>
    List<Image> blocks = new List<Image>();

    Slider slider
    {
        get
        {
            if (_slider == null)
            {
                _slider = GetComponent<Slider>();
            }
            return _slider;
        }
    }

    /// <summary>
    /// Caches the variable only after a successful lookup. An empty or unknown name logs an error
    /// and returns null without caching, so the lookup runs again on the next access.
    /// </summary>
    private LordaVel.SavedVariable BackupVariableData
    {
        get
        {
            if (_BackupVariableData == null)
            {
                if (string.IsNullOrEmpty(BackupVariable))
                {
                    Debug.LogError("No variable name given on VariableSlider Component on GameObject " + name);
                    return null;
                }
                if (!LordaVel.SavedVariable.ByName.ContainsKey(BackupVariable))
                {
                    Debug.LogError("Given variable name " + BackupVariable + " on VariableSlider Component on GameObject " + name + " not found.");
                    return null;
                }
                _BackupVariableData = LordaVel.SavedVariable.ByName[BackupVariable];
            }
            return _BackupVariableData;
        }
    }

    private LordaVel.SavedVariable VariableData
    {
        get
        {
            if (_VariableData == null)
            {
                if (string.IsNullOrEmpty(Variable))
                {
                    Debug.LogError("No variable name given on VariableSlider Component on GameObject " + name);
                    return null;
                }
                if (!LordaVel.SavedVariable.ByName.ContainsKey(Variable))
                {
                    Debug.LogError("Given variable name " + Variable + " on VariableSlider Component on GameObject " + name + " not found.");
                    return null;
                }
                _VariableData = LordaVel.SavedVariable.ByName[Variable];
            }
            return _VariableData;
        }
    }

    void Awake()
    {
        if (block != null)
        {
            // Example: minValue 0 and maxValue 9 give 10 blocks. With value 3, blocks 0 to 2 get
            // backupColor and the rest are cleared.
            for (int i = 0; i < (slider.maxValue - slider.minValue + 1); i++)
            {
                GameObject g = Instantiate(block);
                Image img = g.GetComponent<Image>();
                img.rectTransform.SetParent(block.transform.parent);
                img.rectTransform.localScale = Vector3.one;
                if (i < slider.value)
                {
                    img.color = backupColor;
                }
                else
                {
                    img.color = Color.clear;
                }
                blocks.Add(img);
            }
            // The template is hidden so that only the clones show.
            block.SetActive(false);
        }
    }

    private void OnEnable()
    {
        SetSlider();
    }

    void SetSlider()
    {
        // The backup check comes first, so it wins where both counts cover a block. Example:
        // backup 3 and variable 5 give blocks 0 to 2 in backupColor, blocks 3 and 4 in
        // sliderColor, and the rest clear.
        for (int i = 0; i < (slider.maxValue - slider.minValue + 1); i++)
        {
            if (i < BackupVariableData.Integer)
            {
                blocks[i].color = backupColor;
            }
            else if (i < VariableData.Integer)
            {
                blocks[i].color = sliderColor;
            }
            else
            {
                blocks[i].color = Color.clear;
            }
        }
    }
}
