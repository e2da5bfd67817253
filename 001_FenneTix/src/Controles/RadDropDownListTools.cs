/*
 * Fills a RadDropDownList from a list of objects, doing all the work in its constructor. It reads
 * two named properties of each item by reflection and binds the resulting value/display pairs. A
 * blank entry can optionally go first, and the initial selection is either cleared or set to that
 * entry.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using Telerik.WinControls.UI;

namespace FenneTix.Controles
{
    public class RadDropDownListTools<T>
    {

        public RadDropDownListTools(RadDropDownList dropDownList, string valueMember, string displayMember, List<T> DataSource, bool emptyElement = false, object emptyElementValue = null, string emptyElementDisplay = "", bool initialSelection = true)
        {


            List<DropDownListElement> lstAffichable = new List<DropDownListElement>();

            // An empty DataSource gives an empty list, or a single blank entry when emptyElement
            // is set.
            foreach (T element in DataSource)
            {

                Type type = element.GetType();

                // Properties are looked up on each element's runtime type; a missing property
                // throws, and a null display value throws at ToString.
                object value = type.InvokeMember(valueMember, BindingFlags.GetProperty, null, element, null);
                object display = type.InvokeMember(displayMember, BindingFlags.GetProperty, null, element, null);

                lstAffichable.Add(new DropDownListElement(value, display.ToString()));


            }

            if (emptyElement)
            {
                lstAffichable.Insert(0, new DropDownListElement(emptyElementValue, emptyElementDisplay));
            }
            dropDownList.ValueMember = "Value";
            dropDownList.DisplayMember = "Display";
            dropDownList.DataSource = lstAffichable;
            // When initialSelection is false, whatever selection the binding produced is left in
            // place.
            if (initialSelection)
            {
                if (!emptyElement)
                {

                    dropDownList.SelectedItem = null;

                }
                else
                {
                    dropDownList.SelectedIndex = 0;
                }
            }
            

        }

    }
}
