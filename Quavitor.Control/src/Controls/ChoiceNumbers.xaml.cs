/*
 * Lets the user pick numbers from a list box, either one by one or through preset groups in a
 * second list box. The tag on each preset item chooses the group: all, above five, below six, odd,
 * even, or none. Each change to the number selection raises SelectionItemsChanged.
 * GetSelectedItems returns the chosen labels as sorted strings.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;

namespace Quavitor.Control.Controls;

public partial class ChoiceNumbers : UserControl
{
    public event RoutedEventHandler SelectionItemsChanged;

    public ChoiceNumbers()
    {
        InitializeComponent();
    }

    public string Text
    {
        set { TB_Text.Text = value; }
    }

    private void LB_GroupChoices_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var lb = (ListBox)sender;

        // Resetting the index at the end re-enters this handler with no selected item, and this
        // return stops that second pass.
        if (lb.SelectedItem == null) return;

        var num = int.Parse(((ListBoxItem)lb.SelectedItem).Tag.ToString());

        switch (num)
        {
            case 0:
                LB_From.SelectAll();
                break;

            case 1:
                foreach (ListBoxItem v in LB_From.Items)
                {
                    v.IsSelected = Convert.ToInt16(v.Content) > 5;
                }
                break;

            case 2:
                foreach (ListBoxItem v in LB_From.Items)
                {
                    v.IsSelected = Convert.ToInt16(v.Content) < 6;
                }
                break;

            case 3:
                foreach (ListBoxItem v in LB_From.Items)
                {
                    v.IsSelected = Convert.ToInt16(v.Content) % 2 != 0;
                }
                break;

            case 4:
                foreach (ListBoxItem v in LB_From.Items)
                {
                    v.IsSelected = Convert.ToInt16(v.Content) % 2 == 0;
                }
                break;

            case 5:
                LB_From.SelectedIndex = -1;
                break;

            default:
                break;
        }

        // Clearing the preset choice lets the same preset be picked again later.
        lb.SelectedIndex = -1;
    }

    public void SetSelectedIndex(int index)
    {
        LB_From.SelectedIndex = index;
    }

    public string[] GetSelectedItems()
    {
        var details = new List<string>();
        foreach (var item in LB_From.SelectedItems)
        {
            details.Add(((ListBoxItem)item).Content.ToString());
        }

        // Sorting is by string, so labels 10 and 2 come out as 10 before 2.
        details.Sort();

        return details.ToArray();
    }

    private void LB_From_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // Subscribers receive a null sender and null arguments.
        if (SelectionItemsChanged != null)
            SelectionItemsChanged(null, null);
    }
}
