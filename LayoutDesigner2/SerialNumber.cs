/*
 * Serial numbers are stepped and formatted for four kinds of layout object. SerialUpdate and
 * SerialInit read the settings out of the object's variable_data into the static fields, call
 * SerialUpdateCore or SerialInitCore, and write every field back. The core routines read and
 * change only the static fields, so they give sensible results only right after such a copy-in.
 * The formatted number ends up in Text for the two text types and in BarcodeData for the two
 * barcode types. SerialInit restarts a sequence and SerialUpdate advances it by one print.
 */
using System;

namespace LayoutDesigner2
{
    /// <summary>
    /// Serial-number stepping for text and barcode objects. The object's settings are copied into
    /// static fields, stepped, and then copied back. Because the static fields are shared, calls
    /// must not run at the same time.
    /// </summary>
    public static class SerialNumber
    {
        /// <summary>
        /// Copied in and out unchanged; neither core routine reads it.
        /// </summary>
        private static uint serial_number;
        /// <summary>
        /// Copied in and out unchanged; neither core routine reads it.
        /// </summary>
        private static uint serial_number_type;
        /// <summary>
        /// 0 counts up; any other value counts down.
        /// </summary>
        private static uint serial_incdec;
        /// <summary>
        /// Number of prints that share one value before the value steps.
        /// </summary>
        private static uint object_incdec;
        /// <summary>
        /// Step size added or subtracted at each step.
        /// </summary>
        private static uint counter;
        private static string serial_format = "";
        private static uint count_init;
        /// <summary>
        /// Upper limit when counting up, lower limit when counting down; both checks are strict, so
        /// the limit value itself can be printed.
        /// </summary>
        private static uint count_max;
        /// <summary>
        /// Current value, which is what gets formatted.
        /// </summary>
        private static uint print_serial;
        /// <summary>
        /// Prints made with the current value since it last stepped or was reset.
        /// </summary>
        private static uint print_object;

        /// <summary>
        /// Holds the same ten settings as the static fields. Only the Int32 constructor fills in
        /// the defaults; new SerialStruct() or default gives all zeros and a null format.
        /// </summary>
        public struct SerialStruct
        {
            public uint serial_number;
            public uint serial_number_type;
            public uint serial_incdec;
            public uint object_incdec;
            public uint counter;
            public string serial_format;
            public uint count_init;
            public uint count_max;
            public uint print_serial;
            public uint print_object;

            /// <summary>
            /// The argument is ignored. It is there only because a struct cannot declare its own
            /// parameterless constructor.
            /// </summary>
            public SerialStruct(Int32 dummy) :
                this()
            {
                // Defaults: count up by 1 on every print, range 1 to 1000, first printed value 1.
                serial_number = 0;
                serial_number_type = 0;
                serial_incdec = 0;
                object_incdec = 1;
                counter = 1;
                serial_format = "#";
                count_init = 1;
                count_max = 1000;
                print_serial = 1;
                print_object = 0;
            }
        }

        /// <summary>
        /// Uses .NET numeric custom formatting. For example, with the default "#" format, 12
        /// becomes "12", and "0000" gives "0012". Note that 0 formatted with "#" gives an empty
        /// string.
        /// </summary>
        public static string SerialString(Int32 serial, string fmt)
        {
            // Custom numeric formats take group and decimal separators from the current culture,
            // so a format such as "#,#" can give different text on different machines.
            return serial.ToString(fmt);
        }

        /// <summary>
        /// print_object counts the prints of the current value. The serial number only moves once
        /// object_incdec prints have been made. For example, with object_incdec=3 the value steps
        /// every third call. An object_incdec of 0 or 1 steps it on every call.
        /// </summary>
        public static string SerialUpdateCore()
        {
            // The counter is raised before the test, so the call that reaches object_incdec is the
            // one that steps.
            print_object += 1;
            if (print_object >= object_incdec)
            {
                // Clearing the count starts the next group of prints for the new value.
                print_object = 0;
                if (serial_incdec == 0)
                {
                    // Counting up: when the value passes count_max it wraps to count_init. For
                    // example, with init 1, max 1000 and step 1, the call after 1000 gives 1.
                    print_serial += counter;
                    // Example with init 1, max 10, step 4: 1, 5, 9, then 13 is above 10 and
                    // becomes 1. The overshoot is dropped, not carried into the new value.
                    if (print_serial > count_max)
                    {
                        print_serial = count_init;
                    }
                }
                else
                {
                    // Counting down: count_max is used as the lower limit. The values are
                    // unsigned, so going below 0 wraps to a very large number that is not below
                    // count_max and is therefore not reset.
                    print_serial -= counter;
                    // Example with init 10, max 2, step 3: 10, 7, 4, then 1 is below 2 and becomes
                    // 10. The value 2 itself would be kept, since the test is strict.
                    if (print_serial < count_max)
                    {
                        print_serial = count_init;
                    }
                }
            }
            // Values above Int32.MaxValue become negative when cast.
            return SerialString((Int32)print_serial, serial_format);
        }
        /// <summary>
        /// This is the same routine for four object types. Each object is unboxed into a copy, so
        /// the changes only take effect because the copy is boxed back into variable_data at the
        /// end of each branch. Any other object type is left unchanged.
        /// </summary>
        public static void SerialUpdate(ref StructData.StorageObjectItem obj_item)
        {
            // If no branch matches, s is not used and obj_item is returned as it was.
            string s = "";
            // The type field alone picks the cast; if variable_data does not hold the matching
            // type, the cast throws.
            if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_TEXT)
            {
                // All ten settings must be loaded before the core call, because the core works
                // only on the static fields.
                StructData.SOP_OBJECT_TEXT obj = (StructData.SOP_OBJECT_TEXT)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                // Only print_serial and print_object change here; the other eight fields come back
                // out as they went in.
                s = SerialUpdateCore();

                // For text objects the formatted serial replaces the displayed text. For barcodes
                // it replaces the encoded data.
                obj.Text = s;

                // Writing all ten fields back keeps the object's stored state in step with the
                // statics, so the next call on this object resumes where this one stopped.
                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
            else if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_TEXT_PRINTER)
            {
                // Same steps as the text branch, for the printer-text type.
                StructData.SOP_OBJECT_TEXT_PRINTER obj = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                s = SerialUpdateCore();

                obj.Text = s;

                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
            else if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_BARCODE_1D)
            {
                // Same steps for a one-dimensional barcode, except the result goes into
                // BarcodeData.
                StructData.SOP_OBJECT_BARCODE_1D obj = (StructData.SOP_OBJECT_BARCODE_1D)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                s = SerialUpdateCore();

                // The barcode's data becomes the formatted serial, so whatever it held before is
                // lost.
                obj.BarcodeData = s;

                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
            else if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_BARCODE_2D_SQRC)
            {
                // Same steps for the SQRC two-dimensional barcode, again writing into BarcodeData.
                StructData.SOP_OBJECT_BARCODE_2D_SQRC obj = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                s = SerialUpdateCore();

                obj.BarcodeData = s;

                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
        }



        /// <summary>
        /// Starts the sequence again: the first value printed is count_init and the repeat counter
        /// is cleared.
        /// </summary>
        public static string SerialInitCore()
        {
            // With object_incdec 3, the value count_init is shown here and by the next two
            // SerialUpdate calls; the third update is the one that steps it.
            print_object = 0;
            // count_init is used as given and is not checked against count_max, so a reset value
            // outside the range is printed until the first step.
            print_serial = count_init;
            return SerialString((Int32)print_serial, serial_format);
        }
        /// <summary>
        /// This matches SerialUpdate, but it resets the value instead of stepping it. The same
        /// write-back of the unboxed copy is needed.
        /// </summary>
        public static void SerialInit(ref StructData.StorageObjectItem obj_item)
        {
            // If no branch matches, s is not used and obj_item is returned as it was.
            string s = "";
            // As in SerialUpdate, the type field alone picks the cast, and a mismatched
            // variable_data makes the cast throw.
            if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_TEXT)
            {
                // The settings are loaded first because SerialInitCore reads count_init and
                // serial_format from the statics.
                StructData.SOP_OBJECT_TEXT obj = (StructData.SOP_OBJECT_TEXT)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                // Only print_serial and print_object change, becoming count_init and 0.
                s = SerialInitCore();

                obj.Text = s;

                // Writing the reset state back means the next SerialUpdate on this object starts
                // from count_init.
                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
            else if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_TEXT_PRINTER)
            {
                // Same reset for the printer-text type.
                StructData.SOP_OBJECT_TEXT_PRINTER obj = (StructData.SOP_OBJECT_TEXT_PRINTER)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                s = SerialInitCore();

                obj.Text = s;

                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
            else if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_BARCODE_1D)
            {
                // Same reset for a one-dimensional barcode, with the result going into
                // BarcodeData.
                StructData.SOP_OBJECT_BARCODE_1D obj = (StructData.SOP_OBJECT_BARCODE_1D)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                s = SerialInitCore();

                // Replaces the barcode data with the first value of the sequence.
                obj.BarcodeData = s;

                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
            else if (obj_item.type == (uint)StructData.SOP_OBJECT_TYPE.SOP_TYPE_BARCODE_2D_SQRC)
            {
                // Same reset for the SQRC two-dimensional barcode.
                StructData.SOP_OBJECT_BARCODE_2D_SQRC obj = (StructData.SOP_OBJECT_BARCODE_2D_SQRC)obj_item.variable_data;
                serial_number = obj.SerialNumber;
                serial_number_type = obj.SerialNumberType;
                serial_incdec = obj.SerialIncDec;
                object_incdec = obj.ObjectIncDec;
                counter = obj.SerialCounter;
                serial_format = obj.SerialFormat;
                count_init = obj.CounterInit;
                count_max = obj.CounterMax;
                print_serial = obj.PrintSerial;
                print_object = obj.PrintObject;

                s = SerialInitCore();

                // Replaces the barcode data with the first value of the sequence.
                obj.BarcodeData = s;

                obj.SerialNumber = serial_number;
                obj.SerialNumberType = serial_number_type;
                obj.SerialIncDec = serial_incdec;
                obj.ObjectIncDec = object_incdec;
                obj.SerialCounter = counter;
                obj.SerialFormat = serial_format;
                obj.CounterInit = count_init;
                obj.CounterMax = count_max;
                obj.PrintSerial = print_serial;
                obj.PrintObject = print_object;
                obj_item.variable_data = obj;
            }
        }
    }
}
