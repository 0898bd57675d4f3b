/*
 * Groups the pylon, conductor and isolator definition editors behind one abstract panel
 * view-model, together with their three captions and a symbol bar. EnergyDefinitionsPanelMock
 * returns fixed German captions from expression-bodied getters and builds one mock per child
 * view-model in its constructor. The panel derives from no base class and implements no interface.
 */
namespace BradaTo.Controls
{
	/// <summary>
	/// <b>Panel for definition content.<br/></b>
	/// <br/>
	/// -	contains tree for navigation<br/>
	/// -	contains property editor<br/>
	/// -	contains viewports for overviews (QP + Spatial)<br/>
	/// -	contains symbol bar<br/>
	/// </summary>
	public abstract class EnergyDefinitionsPanelIVM
	{
		#region Abstract
        public abstract string                      IDS_Power_Definitions_Pylons { get;  }
        public abstract string                      IDS_Power_Definitions_Conductors { get;  }
        public abstract string                      IDS_Power_Definitions_Isolators { get;  }

        /// <summary>
        /// The child view-models have protected setters, so only a derived panel can assign them;
        /// the mock assigns each one once, in its constructor.
        /// </summary>
        public abstract PylonDefinitionsIVM         PylonDefinitions { get;  protected set; }
        public abstract ConductorDefinitionsIVM     ConductorDefinitions { get;  protected set; }
        public abstract IsolatorDefinitionsIVM      IsolatorDefinitions { get;  protected set; }

		public abstract SymbolBarIVM                SymbolBar { get;  protected set; }
		#endregion
	}

	internal class EnergyDefinitionsPanelMock : EnergyDefinitionsPanelIVM
	{
        public override string                      IDS_Power_Definitions_Pylons    { get => "Mastdefinitionen"; }
        public override string                      IDS_Power_Definitions_Conductors { get => "Leiterseildefinitionen"; }
        public override string                      IDS_Power_Definitions_Isolators { get => "Isolatordefinitionen"; }

        /// <summary>
        /// These auto-properties have no initializers, so each one stays null until the constructor
        /// body assigns it.
        /// </summary>
        public override PylonDefinitionsIVM         PylonDefinitions { get;  protected set; }
        public override ConductorDefinitionsIVM     ConductorDefinitions { get;  protected set; }
        public override IsolatorDefinitionsIVM      IsolatorDefinitions { get;  protected set; }

        public override SymbolBarIVM                SymbolBar { get;  protected set; }

		/// <summary>
		/// Assigns all four child view-models. If any assignment is removed, that property stays
		/// null for whatever is bound to it.
		/// </summary>
		public EnergyDefinitionsPanelMock()
		{
			PylonDefinitions        = new PylonDefinitionsMock();

            ConductorDefinitions    = new ConductorDefinitionsMock();

            IsolatorDefinitions     = new IsolatorDefinitionsMock();

            SymbolBar               = new SymbolBarMock();

        }
	}
}
