/*
 * Maps the dbo.Label table for LINQ to SQL and raises change notifications. Each property setter
 * acts only when the value differs, then runs in a fixed order: the partial On...Changing hook,
 * PropertyChanging, the field store, PropertyChanged with the property's name, and the partial
 * On...Changed hook.
 */
namespace bravator.Models
{
	using global::System.Data.Linq.Mapping;
	using System.ComponentModel;
	using System;

	/// <summary>
	/// There is a partial class that defines additional validation logic.
	/// </summary>
    [global::System.Data.Services.Common.DataServiceKey("labelUID")]
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.Label")]
	public partial class Label : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared instance with an empty property name, so PropertyChanging listeners learn
		/// that some field is about to change but not which one, and no arguments are allocated per
		/// set.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);

		private int _labelUID;
		
		private string _Category;
		
		private string _Key;
		
		private string _Label1;
		
		#region Extensibility Method Definitions
		/// <summary>
		/// C# drops calls to partial methods that have no body, so each hook costs nothing until
		/// implemented.
		/// </summary>
		partial void OnCreated();
		partial void OnlabelUIDChanging(int value);
		partial void OnlabelUIDChanged();
		partial void OnCategoryChanging(string value);
		partial void OnCategoryChanged();
		partial void OnKeyChanging(string value);
		partial void OnKeyChanged();
		partial void OnTextChanging(string value);
		partial void OnTextChanged();
		#endregion
		
		/// <summary>
		/// Registers a description provider so TypeDescriptor-based validation also sees attributes
		/// supplied through a MetadataType on Label, not only those written here.
		/// </summary>
		static Label()
		{
			TypeDescriptor.AddProvider(new global::System.ComponentModel.DataAnnotations.AssociatedMetadataTypeTypeDescriptionProvider(typeof(Label)), typeof(Label));
		}

		/// <summary>
		/// Goes through the setter, and since the default 0 differs from -1, the labelUID hooks run
		/// before OnCreated; no event handler can be attached yet.
		/// </summary>
		public Label()
		{
			this.labelUID = -1;
			OnCreated();
		}
		
		/// <summary>
		/// The database generates this identity value on insert, and UpdateCheck.Never keeps it out
		/// of concurrency checks.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_labelUID", DbType="Int NOT NULL IDENTITY", IsPrimaryKey=true, IsDbGenerated=true, CanBeNull=false, UpdateCheck=UpdateCheck.Never)]
		[global::System.ComponentModel.DataAnnotations.Required]
		public int labelUID
		{
			get
			{
				return this._labelUID;
			}
			set
			{
				if ((this._labelUID != value))
				{
					this.OnlabelUIDChanging(value);
					this.SendPropertyChanging();
					this._labelUID = value;
					this.SendPropertyChanged("labelUID");
					this.OnlabelUIDChanged();
				}
			}
		}
		
		/// <summary>
		/// Required with AllowEmptyStrings accepts an empty string but rejects null, matching NOT
		/// NULL; the 255-character limit mirrors NVarChar(255).
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Category", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.StringLength(255)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		public string Category
		{
			get
			{
				return this._Category;
			}
			set
			{
				if ((this._Category != value))
				{
					this.OnCategoryChanging(value);
					this.SendPropertyChanging();
					this._Category = value;
					this.SendPropertyChanged("Category");
					this.OnCategoryChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Key", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.StringLength(128)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		public string Key
		{
			get
			{
				return this._Key;
			}
			set
			{
				if ((this._Key != value))
				{
					this.OnKeyChanging(value);
					this.SendPropertyChanging();
					this._Key = value;
					this.SendPropertyChanged("Key");
					this.OnKeyChanged();
				}
			}
		}
		
		/// <summary>
		/// Exposed as Text while stored in _Label1, so the Storage name here must follow any rename
		/// of that field, and change events carry the name "Text".
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Label1", DbType="NVarChar(128) NOT NULL", CanBeNull=false)]
		[global::System.ComponentModel.DataAnnotations.StringLength(128)]
		[global::System.ComponentModel.DataAnnotations.Required(AllowEmptyStrings=true)]
		public string Text
		{
			get
			{
				return this._Label1;
			}
			set
			{
				if ((this._Label1 != value))
				{
					this.OnTextChanging(value);
					this.SendPropertyChanging();
					this._Label1 = value;
					this.SendPropertyChanged("Text");
					this.OnTextChanged();
				}
			}
		}

	    #region Notify property changing support
	    public event PropertyChangingEventHandler PropertyChanging;

	    /// <summary>
	    /// Raised before each field store so listeners can capture the old value.
	    /// </summary>
	    public virtual void SendPropertyChanging()
		{
			if (this.PropertyChanging != null)
				this.PropertyChanging(this, emptyChangingEventArgs);
		}
	    #endregion

	    #region Notify property changed support
	    public event PropertyChangedEventHandler PropertyChanged;

	    public virtual void SendPropertyChanged(String propertyName)
	    {
	        if (this.PropertyChanged != null)
	            this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
	    }
	    #endregion
	}
}
