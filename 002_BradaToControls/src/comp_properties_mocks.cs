/*
 * Fixed-value implementations of the property view-model abstractions, so the controls can be
 * shown without real data. Each property mock returns the name "Propertyname". CompProperties_Mock
 * supplies a group of a string, a bool and a double property, and PropertyPanelMock pairs that
 * group with a caption. The combo-box based mocks fill a UIMockGroup with four ComboBoxItemMock
 * entries in their constructor and then select the first one. Getter-only auto-properties without
 * an initializer, such as HasNoValue, keep their default values.
 */
using System;
// ReSharper disable UnusedAutoPropertyAccessor.Global
// ReSharper disable UnusedMember.Global

namespace BradaTo.Controls
{
    /// <summary>
    /// Label carries the shown text; Object stays null unless a caller sets it.
    /// </summary>
    internal class ComboBoxItemMock : ComboBoxItemIVM
    {
        public string Label { get; set; }
        public Object Object { get; set; }

        public ComboBoxItemMock(string text)
        {
            Label = text;
        }

        // WPF interaction uses a parameterless constructor
        public ComboBoxItemMock()
        {
        }
    }

    internal class CompProperties_Mock : CompProperties_IVM
    {
        /// <summary>
        /// The collection initializer builds a new group for each instance. Its order (string,
        /// bool, double) is the order CompPropertiesControl copies into its display list.
        /// </summary>
        public IUIGroup<Property_IVM> Properties { get; private set; } =
            new UIMockGroup<Property_IVM>
            {
                new Property_UString_Mock(),
                new Property_Bool_Mock(),
                new Property_Float64_Mock()
            };
    }

    internal class PropertyPanelMock : PropertyPanelIVM
    {
        /// <summary>
        /// Fixed caption text for the panel.
        /// </summary>
        public string IDS_PropertyPanel { get; } = "Properties";

        /// <summary>
        /// Each panel mock gets its own CompProperties_Mock and therefore its own three-property
        /// group.
        /// </summary>
        public CompProperties_IVM Properties { get; } = new CompProperties_Mock();
    }


    internal class Property_UString_Mock : Property_UString_IVM
    {
        public override string LocalizedName => "Propertyname";

        public override string Value { get; set; } = "Value";

        public override bool IsEditable => true;

        /// <summary>
        /// No initializer or setter, so this is always false.
        /// </summary>
        public override bool HasNoValue { get; }
    }

    internal class Property_Bool_Mock : Property_Bool_IVM
    {
        public override string LocalizedName => "Propertyname";

        public override bool Value { get; set; }
        public override bool IsEditable => true;
        public override bool HasNoValue { get; }
    }

    internal class Property_Component_Mock : Property_Component_IVM
    {
        public Property_Component_Mock()
        {
            // Objects is getter-only, so it can only be assigned here. It must be filled before
            // the next step, which reads Objects[0].
            Objects = new UIMockGroup<ComboBoxItemIVM>()
            {
                new ComboBoxItemMock("Option 1"),
                new ComboBoxItemMock("Option 2"),
                new ComboBoxItemMock("Option 3"),
                new ComboBoxItemMock("Option 4"),
            };
            // Starts with the first option, "Option 1", selected instead of null.
            SelectedObject = Objects[0];
        }

        public override IUIGroup<ComboBoxItemIVM> Objects { get;  }

        public override ComboBoxItemIVM SelectedObject { get; set;  }

        public override string LocalizedName => "Propertyname";
        public override bool IsEditable => true;
        public override bool HasNoValue { get; }
    }

    internal class Property_DomainObject_Mock : Property_DomainObject_IVM
    {
        public Property_DomainObject_Mock()
        {
            // Same pattern as the component mock: fill the four options first, then select index
            // 0.
            Objects = new UIMockGroup<ComboBoxItemIVM>()
            {
                new ComboBoxItemMock("Option 1"),
                new ComboBoxItemMock("Option 2"),
                new ComboBoxItemMock("Option 3"),
                new ComboBoxItemMock("Option 4"),
            };
            SelectedObject = Objects[0];
        }

        public override IUIGroup<ComboBoxItemIVM> Objects { get;  }

        public override ComboBoxItemIVM SelectedObject { get; set;  }

        public override string LocalizedName => "Propertyname";

        public override bool IsEditable => true;

        public override bool HasNoValue { get; }
    }

    internal class Property_Enum_Mock : Property_Enum_IVM
    {
        public Property_Enum_Mock()
        {
            // EnumValues has a protected setter, so unlike Objects in the mocks above it could
            // also be replaced later by a derived class.
            EnumValues = new UIMockGroup<ComboBoxItemIVM>()
            {
                new ComboBoxItemMock("Option 1"),
                new ComboBoxItemMock("Option 2"),
                new ComboBoxItemMock("Option 3"),
                new ComboBoxItemMock("Option 4"),
            };
            // Initial selection is "Option 1".
            SelectedValue = EnumValues[0];
        }

        public override IUIGroup<ComboBoxItemIVM> EnumValues { get; protected set; }

        public override ComboBoxItemIVM SelectedValue { get; set; }

        public override string LocalizedName => "Propertyname";

        public override bool IsEditable => true;

        public override bool HasNoValue { get; }
    }

    internal class Property_Float64_Mock : Property_Float64_IVM
    {
        public override string LocalizedName => "Propertyname";
        public override double Value { get; set; } = 42.0;

        /// <summary>
        /// A getter-only auto-property, so IsEditable is false. This mock is therefore shown as
        /// read-only, unlike the mocks above, which return true.
        /// </summary>
        public override bool IsEditable { get; }
        public override bool HasNoValue { get; }
    }

    internal class Property_Int32_Mock : Property_Int32_IVM
    {
        public override string LocalizedName => "Propertyname";

        public override bool IsEditable => true;

        public override bool HasNoValue { get; }

        public override int Value { get; set; } = 42;
    }

    internal class Property_PointD2_Mock : Property_PointD2_IVM
    {
        public override string LocalizedName => "Propertyname";
        public override bool IsEditable => true;

        /// <summary>
        /// X and Y both start at 42.0.
        /// </summary>
        public override double X { get; set; } = 42.0;

        public override double Y { get; set; } = 42.0;

        public override bool HasNoValue { get; }
    }

    internal class Property_PointD3_Mock : Property_PointD3_IVM
    {
        public override string LocalizedName => "Propertyname";
        public override bool IsEditable => true;

        /// <summary>
        /// X and Y are declared in the Property_PointD2_IVM base; this mock overrides them and adds
        /// Z, all set to 42.0.
        /// </summary>
        public override double X { get; set; } = 42.0;

        public override double Y { get; set; } = 42.0;

        public override double Z { get; set; } = 42.0;
        public override bool HasNoValue { get; }
    }

    internal class Property_Location_Mock : Property_Location_IVM
    {
        public override string LocalizedName => "Propertyname";

        public override bool IsEditable => true;

        public override bool HasNoValue { get; }

        /// <summary>
        /// No initializer, so the location text starts as null.
        /// </summary>
        public override string LocationString {get;set;}
        /// <summary>
        /// Getter-only with no initializer, so CMD is always null.
        /// </summary>
        public override System.Windows.Input.ICommand CMD { get; }
    }

    internal class Property_Color4_Mock : Property_Color4_IVM
    {
        public override string LocalizedName => "Propertyname";

        public override bool IsEditable => true;

        public override bool HasNoValue { get; }

        /// <summary>
        /// Each instance creates its own Color4Mock; the property has no setter, so that object is
        /// never replaced.
        /// </summary>
        public override Color4IVM Value { get; } = new Color4Mock();
    }
}
