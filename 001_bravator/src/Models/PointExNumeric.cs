/*
 * Maps sixteen numbered slots, 019 through 034, of a LINQ to SQL entity. Each slot is a nullable
 * double value plus two nullable decimal IDs, which the ForeignKey attribute ties to nUnitUID in
 * Units and to nFormatUID in Formats. Reads return the backing field directly. Every setter
 * compares the incoming value with the stored one and, only when they differ, calls
 * SendPropertyChanging, writes the field, then calls SendPropertyChanged with the property's own
 * name. Because Storage names the backing field, LINQ to SQL can fill these fields when loading
 * rows without running the setters, so the notifications come only from assignments made through
 * the properties.
 */
using bravator.Helpers;
using System.Data.Linq.Mapping;

namespace bravator.Models
{
    public partial class PointExNumeric : MetTrackModel
    {
        /// <summary>
        /// The Float column carries a double-precision value, matching the double used here. The
        /// nullable type lets a database NULL come back as null instead of 0.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField019")]
        public double? nField019
        {
            // Null passes straight through the getter, and reading .Value on a null throws
            // InvalidOperationException, so callers test HasValue first.
            get { return _nField019; }
            set
            {
                // This uses the lifted != on double?. For null against null the values are equal,
                // so assigning null to an empty slot does nothing. For null against 3.5 they
                // differ, so the notify path runs. NaN compares unequal even to NaN, so writing
                // NaN over NaN takes the notify path every time.
                if ((_nField019 != value))
                {
                    // This is called before the write, so anything it triggers still sees the old
                    // value in _nField019. Moving it after the assignment would expose the new
                    // value too early.
                    SendPropertyChanging();
                    _nField019 = value;
                    // The literal must match the property name exactly. A rename that leaves the
                    // string behind would report a name that no property has.
                    SendPropertyChanged("nField019");
                }
            }
        }

        /// <summary>
        /// Decimal(18,0) holds whole numbers of up to 18 digits with nothing after the point, well
        /// beyond the 10 digits of int. With the ForeignKey attribute naming Units and nUnitUID,
        /// this declares the ID as referring to a row there. The setter itself checks for no such
        /// row, so any decimal, or null, is stored as given.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField019UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField019UnitUID
        {
            get { return _nField019UnitUID; }
            set
            {
                // Decimal equality ignores scale: 7m and 7.00m compare equal. Setting 7.00m over a
                // stored 7m therefore raises no notification and keeps the stored 7m.
                if ((_nField019UnitUID != value))
                {
                    SendPropertyChanging();
                    // The field is written only inside the guard, so an unchanged value leaves
                    // both the field and the notifications untouched.
                    _nField019UnitUID = value;
                    SendPropertyChanged("nField019UnitUID");
                }
            }
        }

        /// <summary>
        /// This has the same Decimal(18,0) mapping as the unit ID, but the ForeignKey attribute
        /// points it at nFormatUID in Formats. The unit and format IDs of a slot are independent,
        /// so either may be null while the value is set.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField019FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField019FormatUID
        {
            get { return _nField019FormatUID; }
            set
            {
                if ((_nField019FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField019FormatUID = value;
                    SendPropertyChanged("nField019FormatUID");
                }
            }
        }

        /// <summary>
        /// The double value and its two IDs are separate columns, and nothing here keeps them in
        /// step. Setting nField020 alone leaves nField020UnitUID as it was.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField020")]
        public double? nField020
        {
            get { return _nField020; }
            set
            {
                // With _nField020 at 12.5, assigning 12.5 does nothing. Assigning 12.50000001
                // differs and triggers both notifications, because the comparison is exact with no
                // tolerance.
                if ((_nField020 != value))
                {
                    SendPropertyChanging();
                    _nField020 = value;
                    SendPropertyChanged("nField020");
                }
            }
        }

        /// <summary>
        /// A value of 0 is still a non-null decimal, so 0 and null are different states here, and
        /// switching between them raises notifications.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField020UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField020UnitUID
        {
            get { return _nField020UnitUID; }
            set
            {
                if ((_nField020UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField020UnitUID = value;
                    SendPropertyChanged("nField020UnitUID");
                }
            }
        }

        /// <summary>
        /// Notifications for this property carry the name nField020FormatUID, so a listener can
        /// tell a format change from a change to the value or unit of the same slot.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField020FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField020FormatUID
        {
            get { return _nField020FormatUID; }
            set
            {
                if ((_nField020FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField020FormatUID = value;
                    SendPropertyChanged("nField020FormatUID");
                }
            }
        }

        /// <summary>
        /// Float stores binary fractions, so 0.1 written here is held as the nearest double. It
        /// matches a freshly parsed 0.1 only because both round the same way.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField021")]
        public double? nField021
        {
            get { return _nField021; }
            set
            {
                // -0.0 and 0.0 compare equal as doubles. Replacing a stored 0.0 with -0.0 skips
                // the write, so the sign is not kept.
                if ((_nField021 != value))
                {
                    SendPropertyChanging();
                    _nField021 = value;
                    SendPropertyChanged("nField021");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField021UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField021UnitUID
        {
            get { return _nField021UnitUID; }
            set
            {
                // Switching the unit of slot 021 from 4 to 5 changes only this ID. nField021 keeps
                // its number, since no conversion between units happens in this setter.
                if ((_nField021UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField021UnitUID = value;
                    SendPropertyChanged("nField021UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField021FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField021FormatUID
        {
            get { return _nField021FormatUID; }
            set
            {
                // Going from 9 to null compares unequal, so clearing the format runs the notify
                // path and writes null into _nField021FormatUID.
                if ((_nField021FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField021FormatUID = value;
                    SendPropertyChanged("nField021FormatUID");
                }
            }
        }

        /// <summary>
        /// The mapping finds the backing field by the Storage string, so renaming _nField022
        /// requires changing that string too.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField022")]
        public double? nField022
        {
            get { return _nField022; }
            set
            {
                if ((_nField022 != value))
                {
                    // If SendPropertyChanging throws, the setter leaves before the assignment.
                    // _nField022 then keeps its old value and SendPropertyChanged is not reached.
                    SendPropertyChanging();
                    _nField022 = value;
                    SendPropertyChanged("nField022");
                }
            }
        }

        /// <summary>
        /// Like every UID here it is nullable, so a row whose column is NULL loads as null rather
        /// than 0.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField022UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField022UnitUID
        {
            get { return _nField022UnitUID; }
            set
            {
                if ((_nField022UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField022UnitUID = value;
                    SendPropertyChanged("nField022UnitUID");
                }
            }
        }

        /// <summary>
        /// This is independent of the unit ID above, so the two may reference unrelated rows.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField022FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField022FormatUID
        {
            get { return _nField022FormatUID; }
            set
            {
                if ((_nField022FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField022FormatUID = value;
                    SendPropertyChanged("nField022FormatUID");
                }
            }
        }

        /// <summary>
        /// The setter applies no range limit, so any double, including the infinities, passes the
        /// guard once it differs from the stored value.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField023")]
        public double? nField023
        {
            get { return _nField023; }
            set
            {
                if ((_nField023 != value))
                {
                    // The order is compare, notify changing, write, notify changed. A listener on
                    // the changed call reads the new value because the write has already happened.
                    SendPropertyChanging();
                    _nField023 = value;
                    SendPropertyChanged("nField023");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField023UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField023UnitUID
        {
            get { return _nField023UnitUID; }
            set
            {
                // Comparing 3m with null gives different, so the first assignment to an empty unit
                // always notifies.
                if ((_nField023UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField023UnitUID = value;
                    SendPropertyChanged("nField023UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField023FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField023FormatUID
        {
            get { return _nField023FormatUID; }
            set
            {
                if ((_nField023FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField023FormatUID = value;
                    SendPropertyChanged("nField023FormatUID");
                }
            }
        }

        /// <summary>
        /// Assigning a plain double converts implicitly to double?, so nField024 = 2 stores 2.0.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField024")]
        public double? nField024
        {
            get { return _nField024; }
            set
            {
                if ((_nField024 != value))
                {
                    SendPropertyChanging();
                    _nField024 = value;
                    SendPropertyChanged("nField024");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField024UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField024UnitUID
        {
            get { return _nField024UnitUID; }
            set
            {
                // Assigning the same ID twice, for example 15 then 15, notifies only on the first
                // call. The second finds the field already equal and returns at once.
                if ((_nField024UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField024UnitUID = value;
                    SendPropertyChanged("nField024UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField024FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField024FormatUID
        {
            get { return _nField024FormatUID; }
            set
            {
                if ((_nField024FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField024FormatUID = value;
                    SendPropertyChanged("nField024FormatUID");
                }
            }
        }

        /// <summary>
        /// The three properties of slot 025 are read and written independently, and no property in
        /// this class reads another's field.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField025")]
        public double? nField025
        {
            get { return _nField025; }
            set
            {
                if ((_nField025 != value))
                {
                    SendPropertyChanging();
                    _nField025 = value;
                    // Only the name is passed here. A listener that wants the number reads
                    // nField025 after the call.
                    SendPropertyChanged("nField025");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField025UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField025UnitUID
        {
            get { return _nField025UnitUID; }
            set
            {
                if ((_nField025UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField025UnitUID = value;
                    SendPropertyChanged("nField025UnitUID");
                }
            }
        }

        /// <summary>
        /// By its ForeignKey declaration this refers to nFormatUID in Formats, like every format ID
        /// in this class.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField025FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField025FormatUID
        {
            get { return _nField025FormatUID; }
            set
            {
                if ((_nField025FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField025FormatUID = value;
                    SendPropertyChanged("nField025FormatUID");
                }
            }
        }

        /// <summary>
        /// Reading nField026 runs no query. It returns whatever the field holds at that moment,
        /// including assignments not yet saved.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField026")]
        public double? nField026
        {
            get { return _nField026; }
            set
            {
                // 1.0 and 1.0000000000000002 are adjacent doubles yet compare unequal, so even the
                // smallest representable change raises notifications.
                if ((_nField026 != value))
                {
                    SendPropertyChanging();
                    _nField026 = value;
                    SendPropertyChanged("nField026");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField026UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField026UnitUID
        {
            get { return _nField026UnitUID; }
            set
            {
                if ((_nField026UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField026UnitUID = value;
                    SendPropertyChanged("nField026UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField026FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField026FormatUID
        {
            get { return _nField026FormatUID; }
            set
            {
                if ((_nField026FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField026FormatUID = value;
                    SendPropertyChanged("nField026FormatUID");
                }
            }
        }

        /// <summary>
        /// Both calls in this setter are skipped together, never one without the other, unless
        /// SendPropertyChanging throws.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField027")]
        public double? nField027
        {
            get { return _nField027; }
            set
            {
                if ((_nField027 != value))
                {
                    SendPropertyChanging();
                    _nField027 = value;
                    SendPropertyChanged("nField027");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField027UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField027UnitUID
        {
            get { return _nField027UnitUID; }
            set
            {
                // Negative IDs such as -1 pass the guard like any other decimal, because the
                // setter does not look at sign or magnitude.
                if ((_nField027UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField027UnitUID = value;
                    SendPropertyChanged("nField027UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField027FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField027FormatUID
        {
            get { return _nField027FormatUID; }
            set
            {
                if ((_nField027FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField027FormatUID = value;
                    SendPropertyChanged("nField027FormatUID");
                }
            }
        }

        /// <summary>
        /// double? defaults to null, so on a new instance nField028 reads null before any row load
        /// or assignment.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField028")]
        public double? nField028
        {
            get { return _nField028; }
            set
            {
                if ((_nField028 != value))
                {
                    SendPropertyChanging();
                    _nField028 = value;
                    SendPropertyChanged("nField028");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField028UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField028UnitUID
        {
            get { return _nField028UnitUID; }
            set
            {
                // Moving the unit from null to 8 and back to null raises two pairs of
                // notifications, one pair per change.
                if ((_nField028UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField028UnitUID = value;
                    SendPropertyChanged("nField028UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField028FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField028FormatUID
        {
            get { return _nField028FormatUID; }
            set
            {
                if ((_nField028FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField028FormatUID = value;
                    SendPropertyChanged("nField028FormatUID");
                }
            }
        }

        /// <summary>
        /// Setting nField029 in a loop to the same computed value costs only the comparison after
        /// the first pass, since later passes fail the guard.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField029")]
        public double? nField029
        {
            get { return _nField029; }
            set
            {
                if ((_nField029 != value))
                {
                    SendPropertyChanging();
                    _nField029 = value;
                    SendPropertyChanged("nField029");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField029UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField029UnitUID
        {
            get { return _nField029UnitUID; }
            set
            {
                if ((_nField029UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField029UnitUID = value;
                    SendPropertyChanged("nField029UnitUID");
                }
            }
        }

        /// <summary>
        /// The 18 digits of Decimal(18,0) allow IDs up to 999,999,999,999,999,999.
        /// </summary>
        [Column(DbType = "Decimal(18,0)", Storage = "_nField029FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField029FormatUID
        {
            get { return _nField029FormatUID; }
            set
            {
                if ((_nField029FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField029FormatUID = value;
                    SendPropertyChanged("nField029FormatUID");
                }
            }
        }

        /// <summary>
        /// The property name, the Storage string and the literal given to SendPropertyChanged all
        /// carry 030, and these strings are the only link between them.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField030")]
        public double? nField030
        {
            get { return _nField030; }
            set
            {
                if ((_nField030 != value))
                {
                    SendPropertyChanging();
                    _nField030 = value;
                    SendPropertyChanged("nField030");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField030UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField030UnitUID
        {
            get { return _nField030UnitUID; }
            set
            {
                // A fractional ID such as 2.5m passes the guard and is stored in the field, though
                // the column is declared with no digits after the point.
                if ((_nField030UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField030UnitUID = value;
                    SendPropertyChanged("nField030UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField030FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField030FormatUID
        {
            get { return _nField030FormatUID; }
            set
            {
                if ((_nField030FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField030FormatUID = value;
                    SendPropertyChanged("nField030FormatUID");
                }
            }
        }

        /// <summary>
        /// A NaN held in the field makes HasValue true, since NaN is a value and not null.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField031")]
        public double? nField031
        {
            get { return _nField031; }
            set
            {
                if ((_nField031 != value))
                {
                    SendPropertyChanging();
                    _nField031 = value;
                    SendPropertyChanged("nField031");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField031UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField031UnitUID
        {
            get { return _nField031UnitUID; }
            set
            {
                if ((_nField031UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField031UnitUID = value;
                    SendPropertyChanged("nField031UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField031FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField031FormatUID
        {
            get { return _nField031FormatUID; }
            set
            {
                if ((_nField031FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField031FormatUID = value;
                    SendPropertyChanged("nField031FormatUID");
                }
            }
        }

        /// <summary>
        /// The setter does not check the new value against nField032UnitUID, so any number is
        /// stored whatever unit is set.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField032")]
        public double? nField032
        {
            get { return _nField032; }
            set
            {
                if ((_nField032 != value))
                {
                    SendPropertyChanging();
                    _nField032 = value;
                    SendPropertyChanged("nField032");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField032UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField032UnitUID
        {
            get { return _nField032UnitUID; }
            set
            {
                if ((_nField032UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField032UnitUID = value;
                    SendPropertyChanged("nField032UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField032FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField032FormatUID
        {
            get { return _nField032FormatUID; }
            set
            {
                if ((_nField032FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField032FormatUID = value;
                    SendPropertyChanged("nField032FormatUID");
                }
            }
        }

        /// <summary>
        /// One assignment raises at most one changing call and one changed call, always for this
        /// property's name and no other.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField033")]
        public double? nField033
        {
            get { return _nField033; }
            set
            {
                if ((_nField033 != value))
                {
                    SendPropertyChanging();
                    _nField033 = value;
                    SendPropertyChanged("nField033");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField033UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField033UnitUID
        {
            get { return _nField033UnitUID; }
            set
            {
                if ((_nField033UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField033UnitUID = value;
                    SendPropertyChanged("nField033UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField033FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField033FormatUID
        {
            get { return _nField033FormatUID; }
            set
            {
                if ((_nField033FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField033FormatUID = value;
                    SendPropertyChanged("nField033FormatUID");
                }
            }
        }

        /// <summary>
        /// The value is double? while its IDs are decimal?, so combining them in arithmetic needs
        /// an explicit conversion.
        /// </summary>
        [Column(DbType = "Float", Storage = "_nField034")]
        public double? nField034
        {
            get { return _nField034; }
            set
            {
                if ((_nField034 != value))
                {
                    SendPropertyChanging();
                    _nField034 = value;
                    SendPropertyChanged("nField034");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField034UnitUID")]
        [ForeignKey("Unit", "Units", "nUnitUID")]
        public decimal? nField034UnitUID
        {
            get { return _nField034UnitUID; }
            set
            {
                if ((_nField034UnitUID != value))
                {
                    SendPropertyChanging();
                    _nField034UnitUID = value;
                    // The name passed here ends in UnitUID, which separates this notification from
                    // those for nField034 and nField034FormatUID.
                    SendPropertyChanged("nField034UnitUID");
                }
            }
        }

        [Column(DbType = "Decimal(18,0)", Storage = "_nField034FormatUID")]
        [ForeignKey("Format", "Formats", "nFormatUID")]
        public decimal? nField034FormatUID
        {
            get { return _nField034FormatUID; }
            set
            {
                if ((_nField034FormatUID != value))
                {
                    SendPropertyChanging();
                    _nField034FormatUID = value;
                    // Like every setter in the class, it has no effect when the new format ID
                    // equals the stored one.
                    SendPropertyChanged("nField034FormatUID");
                }
            }
        }
    }
}
