namespace GUIComponents {
    using System;
    
    
    [System.Serializable()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.ComponentModel.ToolboxItem(true)]
    [System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedDataSetSchema")]
    [System.Xml.Serialization.XmlRootAttribute("DataSetCalibrationconfig")]
    [System.ComponentModel.Design.HelpKeywordAttribute("vs.data.DataSet")]
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
    public class DataSetCalibrationconfig : System.Data.DataSet {
        
        private CalibrationDataTable tableCalibration;

        private System.Data.SchemaSerializationMode _schemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public DataSetCalibrationconfig() {
            this.BeginInit();
            this.InitClass();
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler1;
            base.Relations.CollectionChanged += schemaChangedHandler1;
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected DataSetCalibrationconfig(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                base(info, context, false) {
            if ((this.IsBinarySerialized(info, context) == true)) {
                this.InitVars(false);
                System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler1 = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
                this.Tables.CollectionChanged += schemaChangedHandler1;
                this.Relations.CollectionChanged += schemaChangedHandler1;
                return;
            }
            string strSchema = ((string)(info.GetValue("XmlSchema", typeof(string))));
            if ((this.DetermineSchemaSerializationMode(info, context) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                System.Data.DataSet ds = new System.Data.DataSet();
                System.Xml.XmlTextReader schemaReader = new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                ds.ReadXmlSchema(schemaReader);
                if ((ds.Tables["Calibration"] != null)) {
                    base.Tables.Add(new CalibrationDataTable(ds.Tables["Calibration"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                System.Xml.XmlTextReader schemaReader = new System.Xml.XmlTextReader(new System.IO.StringReader(strSchema));
                schemaReader.XmlResolver = null;
                this.ReadXmlSchema(schemaReader);
            }
            this.GetSerializationData(info, context);
            System.ComponentModel.CollectionChangeEventHandler schemaChangedHandler = new System.ComponentModel.CollectionChangeEventHandler(this.SchemaChanged);
            base.Tables.CollectionChanged += schemaChangedHandler;
            this.Relations.CollectionChanged += schemaChangedHandler;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(false)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Content)]
        public CalibrationDataTable Calibration {
            get {
                return this.tableCalibration;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.Browsable(true)]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Visible)]
        public override System.Data.SchemaSerializationMode SchemaSerializationMode {
            get {
                return this._schemaSerializationMode;
            }
            set {
                this._schemaSerializationMode = value;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new System.Data.DataTableCollection Tables {
            get {
                return base.Tables;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        [global::System.ComponentModel.DesignerSerializationVisibility(global::System.ComponentModel.DesignerSerializationVisibility.Hidden)]
        public new System.Data.DataRelationCollection Relations {
            get {
                return base.Relations;
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void InitializeDerivedDataSet() {
            this.BeginInit();
            this.InitClass();
            this.EndInit();
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override System.Data.DataSet Clone() {
            DataSetCalibrationconfig cln = ((DataSetCalibrationconfig)(base.Clone()));
            cln.InitVars();
            cln.SchemaSerializationMode = this.SchemaSerializationMode;
            return cln;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeTables() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override bool ShouldSerializeRelations() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void ReadXmlSerializable(System.Xml.XmlReader reader) {
            if ((this.DetermineSchemaSerializationMode(reader) == System.Data.SchemaSerializationMode.IncludeSchema)) {
                this.Reset();
                System.Data.DataSet ds = new System.Data.DataSet();
                ds.ReadXml(reader);
                if ((ds.Tables["Calibration"] != null)) {
                    base.Tables.Add(new CalibrationDataTable(ds.Tables["Calibration"]));
                }
                this.DataSetName = ds.DataSetName;
                this.Prefix = ds.Prefix;
                this.Namespace = ds.Namespace;
                this.Locale = ds.Locale;
                this.CaseSensitive = ds.CaseSensitive;
                this.EnforceConstraints = ds.EnforceConstraints;
                this.Merge(ds, false, System.Data.MissingSchemaAction.Add);
                this.InitVars();
            }
            else {
                this.ReadXml(reader);
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override System.Xml.Schema.XmlSchema GetSchemaSerializable() {
            System.IO.MemoryStream stream = new System.IO.MemoryStream();
            this.WriteXmlSchema(new System.Xml.XmlTextWriter(stream, null));
            stream.Position = 0;
            return System.Xml.Schema.XmlSchema.Read(new System.Xml.XmlTextReader(stream), null);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars() {
            this.InitVars(true);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        internal void InitVars(bool initTable) {
            this.tableCalibration = ((CalibrationDataTable)(base.Tables["Calibration"]));
            if ((initTable == true)) {
                if ((this.tableCalibration != null)) {
                    this.tableCalibration.InitVars();
                }
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void InitClass() {
            this.DataSetName = "DataSetCalibrationconfig";
            this.Prefix = "";
            this.Namespace = "http://tempuri.org/DataSetCalibrationconfig.xsd";
            this.EnforceConstraints = true;
            this.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            this.tableCalibration = new CalibrationDataTable();
            base.Tables.Add(this.tableCalibration);
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private bool ShouldSerializeCalibration() {
            return false;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void SchemaChanged(object sender, System.ComponentModel.CollectionChangeEventArgs e) {
            if ((e.Action == System.ComponentModel.CollectionChangeAction.Remove)) {
                this.InitVars();
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedDataSetSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
            DataSetCalibrationconfig ds = new DataSetCalibrationconfig();
            global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
            global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
            global::System.Xml.Schema.XmlSchemaAny any = new global::System.Xml.Schema.XmlSchemaAny();
            any.Namespace = ds.Namespace;
            sequence.Items.Add(any);
            type.Particle = sequence;
            global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
            if (xs.Contains(dsSchema.TargetNamespace)) {
                global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                try {
                    global::System.Xml.Schema.XmlSchema schema = null;
                    dsSchema.Write(s1);
                    for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                        schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                        s2.SetLength(0);
                        schema.Write(s2);
                        if ((s1.Length == s2.Length)) {
                            s1.Position = 0;
                            s2.Position = 0;
                            for (; ((s1.Position != s1.Length) 
                                        && (s1.ReadByte() == s2.ReadByte())); ) {
                                ;
                            }
                            if ((s1.Position == s1.Length)) {
                                return type;
                            }
                        }
                    }
                }
                finally {
                    if ((s1 != null)) {
                        s1.Close();
                    }
                    if ((s2 != null)) {
                        s2.Close();
                    }
                }
            }
            xs.Add(dsSchema);
            return type;
        }
        
        /// <summary>
        ///Represents the strongly named DataTable class.
        ///</summary>
        [global::System.Serializable()]
        [global::System.Xml.Serialization.XmlSchemaProviderAttribute("GetTypedTableSchema")]
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CalibrationDataTable : System.Data.DataTable, System.Collections.IEnumerable {
            
            private System.Data.DataColumn columnStepsPerPixel_XImageToSteps_X;
            
            private System.Data.DataColumn columnStepsPerPixel_XImageToSteps_Y;
            
            private System.Data.DataColumn columnStepsPerPixel_YImageToSteps_X;
            
            private System.Data.DataColumn columnStepsPerPixel_YImageToSteps_Y;
            
            private System.Data.DataColumn columnGainX;
            
            private System.Data.DataColumn columnGainY;
            
            private System.Data.DataColumn columnMinimumCorrenction;
            
            private System.Data.DataColumn columnAngle;

            private System.Data.DataColumn columnMotorSpeed;

            private System.Data.DataColumn columnDelay;

            private System.Data.DataColumn columnFramesToSkip;

            private System.Data.DataColumn columnDitherSize;

            private System.Data.DataColumn columnXAxisBacklash;

            private System.Data.DataColumn columnYAxisBacklash;

            private System.Data.DataColumn columnFeedback;

            private System.Data.DataColumn columnBinX;

            private System.Data.DataColumn columnBinY;

            private System.Data.DataColumn columnIsST4Valid;

            private System.Data.DataColumn columnIsAOCalibrated;

            private System.Data.DataColumn columnRAPositiveBacklashBumpDuration;

            private System.Data.DataColumn columnRAPositivePixelsPerSecondX;

            private System.Data.DataColumn columnRAPositivePixelsPerSecondY;

            private System.Data.DataColumn columnRANegativeBacklashBumpDuration;

            private System.Data.DataColumn columnRANegativePixelsPerSecondX;

            private System.Data.DataColumn columnRANegativePixelsPerSecondY;

            private System.Data.DataColumn columnDECPositiveBacklashBumpDuration;

            private System.Data.DataColumn columnDECPositivePixelsPerSecondX;

            private System.Data.DataColumn columnDECPositivePixelsPerSecondY;

            private System.Data.DataColumn columnDECNegativeBacklashBumpDuration;

            private System.Data.DataColumn columnDECNegativePixelsPerSecondX;

            private System.Data.DataColumn columnDECNegativePixelsPerSecondY;

            private System.Data.DataColumn columnRAPositiveLimitX;

            private System.Data.DataColumn columnRAPositiveLimitY;

            private System.Data.DataColumn columnRAFromPositiveBumpDuration;

            private System.Data.DataColumn columnRANegativeLimitX;

            private System.Data.DataColumn columnRANegativeLimitY;

            private System.Data.DataColumn columnRAFromNegativeBumpDuration;

            private System.Data.DataColumn columnDECPositiveLimitX;

            private System.Data.DataColumn columnDECPositiveLimitY;

            private System.Data.DataColumn columnDECFromPositiveBumpDuration;

            private System.Data.DataColumn columnDECNegativeLimitX;

            private System.Data.DataColumn columnDECNegativeLimitY;

            private System.Data.DataColumn columnDECFromNegativeBumpDuration;

            private System.Data.DataColumn columnDeclination;

            private System.Data.DataColumn columnRotationAngle;

            private System.Data.DataColumn columnPierSide;

            private System.Data.DataColumn columnMountGuideType;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationDataTable() {
                this.TableName = "Calibration";
                this.BeginInit();
                this.InitClass();
                this.EndInit();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CalibrationDataTable(System.Data.DataTable table) {
                this.TableName = table.TableName;
                if ((table.CaseSensitive != table.DataSet.CaseSensitive)) {
                    this.CaseSensitive = table.CaseSensitive;
                }
                if ((table.Locale.ToString() != table.DataSet.Locale.ToString())) {
                    this.Locale = table.Locale;
                }
                if ((table.Namespace != table.DataSet.Namespace)) {
                    this.Namespace = table.Namespace;
                }
                this.Prefix = table.Prefix;
                this.MinimumCapacity = table.MinimumCapacity;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected CalibrationDataTable(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : 
                    base(info, context) {
                this.InitVars();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn StepsPerPixel_XImageToSteps_XColumn {
                get {
                    return this.columnStepsPerPixel_XImageToSteps_X;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn StepsPerPixel_XImageToSteps_YColumn {
                get {
                    return this.columnStepsPerPixel_XImageToSteps_Y;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn StepsPerPixel_YImageToSteps_XColumn {
                get {
                    return this.columnStepsPerPixel_YImageToSteps_X;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn StepsPerPixel_YImageToSteps_YColumn {
                get {
                    return this.columnStepsPerPixel_YImageToSteps_Y;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn GainXColumn {
                get {
                    return this.columnGainX;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn GainYColumn {
                get {
                    return this.columnGainY;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn MinimumCorrenctionColumn {
                get {
                    return this.columnMinimumCorrenction;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn AngleColumn {
                get {
                    return this.columnAngle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn MotorSpeedColumn {
                get {
                    return this.columnMotorSpeed;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DelayColumn {
                get {
                    return this.columnDelay;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn FramesToSkipColumn {
                get {
                    return this.columnFramesToSkip;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DitherSizeColumn {
                get {
                    return this.columnDitherSize;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn XAxisBacklashColumn {
                get {
                    return this.columnXAxisBacklash;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn YAxisBacklashColumn {
                get {
                    return this.columnYAxisBacklash;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn FeedbackColumn {
                get {
                    return this.columnFeedback;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn BinXColumn {
                get {
                    return this.columnBinX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn BinYColumn {
                get {
                    return this.columnBinY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn IsST4ValidColumn {
                get {
                    return this.columnIsST4Valid;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn IsAOCalibratedColumn {
                get {
                    return this.columnIsAOCalibrated;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAPositiveBacklashBumpDurationColumn {
                get {
                    return this.columnRAPositiveBacklashBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAPositivePixelsPerSecondXColumn {
                get {
                    return this.columnRAPositivePixelsPerSecondX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAPositivePixelsPerSecondYColumn {
                get {
                    return this.columnRAPositivePixelsPerSecondY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RANegativeBacklashBumpDurationColumn {
                get {
                    return this.columnRANegativeBacklashBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RANegativePixelsPerSecondXColumn {
                get {
                    return this.columnRANegativePixelsPerSecondX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RANegativePixelsPerSecondYColumn {
                get {
                    return this.columnRANegativePixelsPerSecondY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECPositiveBacklashBumpDurationColumn {
                get {
                    return this.columnDECPositiveBacklashBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECPositivePixelsPerSecondXColumn {
                get {
                    return this.columnDECPositivePixelsPerSecondX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECPositivePixelsPerSecondYColumn {
                get {
                    return this.columnDECPositivePixelsPerSecondY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECNegativeBacklashBumpDurationColumn {
                get {
                    return this.columnDECNegativeBacklashBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECNegativePixelsPerSecondXColumn {
                get {
                    return this.columnDECNegativePixelsPerSecondX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECNegativePixelsPerSecondYColumn {
                get {
                    return this.columnDECNegativePixelsPerSecondY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAPositiveLimitXColumn {
                get {
                    return this.columnRAPositiveLimitX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAPositiveLimitYColumn {
                get {
                    return this.columnRAPositiveLimitY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAFromPositiveBumpDurationColumn {
                get {
                    return this.columnRAFromPositiveBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RANegativeLimitXColumn {
                get {
                    return this.columnRANegativeLimitX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RANegativeLimitYColumn {
                get {
                    return this.columnRANegativeLimitY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RAFromNegativeBumpDurationColumn {
                get {
                    return this.columnRAFromNegativeBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECPositiveLimitXColumn {
                get {
                    return this.columnDECPositiveLimitX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECPositiveLimitYColumn {
                get {
                    return this.columnDECPositiveLimitY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECFromPositiveBumpDurationColumn {
                get {
                    return this.columnDECFromPositiveBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECNegativeLimitXColumn {
                get {
                    return this.columnDECNegativeLimitX;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECNegativeLimitYColumn {
                get {
                    return this.columnDECNegativeLimitY;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DECFromNegativeBumpDurationColumn {
                get {
                    return this.columnDECFromNegativeBumpDuration;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn DeclinationColumn {
                get {
                    return this.columnDeclination;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn RotationAngleColumn {
                get {
                    return this.columnRotationAngle;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn PierSideColumn {
                get {
                    return this.columnPierSide;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataColumn MountGuideTypeColumn {
                get {
                    return this.columnMountGuideType;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            [global::System.ComponentModel.Browsable(false)]
            public int Count {
                get {
                    return this.Rows.Count;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationRow this[int index] {
                get {
                    return ((CalibrationRow)(this.Rows[index]));
                }
            }
            
            public event CalibrationRowChangeEventHandler CalibrationRowChanging;
            
            public event CalibrationRowChangeEventHandler CalibrationRowChanged;

            public event CalibrationRowChangeEventHandler CalibrationRowDeleting;

            public event CalibrationRowChangeEventHandler CalibrationRowDeleted;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void AddCalibrationRow(CalibrationRow row) {
                this.Rows.Add(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationRow AddCalibrationRow(float StepsPerPixel_XImageToSteps_X, float StepsPerPixel_XImageToSteps_Y, float StepsPerPixel_YImageToSteps_X, float StepsPerPixel_YImageToSteps_Y, float GainX, float GainY, float MinimumCorrenction, float Angle, int MotorSpeed, int Delay, int FramesToSkip, decimal DitherSize, float XAxisBacklash, float YAxisBacklash, int Feedback, int BinX, int BinY, bool IsST4Valid, bool IsAOCalibrated, int RAPositiveBacklashBumpDuration, float RAPositivePixelsPerSecondX, float RAPositivePixelsPerSecondY, int RANegativeBacklashBumpDuration, float RANegativePixelsPerSecondX, float RANegativePixelsPerSecondY, int DECPositiveBacklashBumpDuration, float DECPositivePixelsPerSecondX, float DECPositivePixelsPerSecondY, int DECNegativeBacklashBumpDuration, float DECNegativePixelsPerSecondX, float DECNegativePixelsPerSecondY, float RAPositiveLimitX, float RAPositiveLimitY, int RAFromPositiveBumpDuration, float RANegativeLimitX, float RANegativeLimitY, int RAFromNegativeBumpDuration, float DECPositiveLimitX, float DECPositiveLimitY, int DECFromPositiveBumpDuration, float DECNegativeLimitX, float DECNegativeLimitY, int DECFromNegativeBumpDuration, float Declination, float RotationAngle, int PierSide, int MountGuideType) {
                CalibrationRow rowCalibrationRow = ((CalibrationRow)(this.NewRow()));
                object[] columnValuesArray = new object[] {
                        StepsPerPixel_XImageToSteps_X,
                        StepsPerPixel_XImageToSteps_Y,
                        StepsPerPixel_YImageToSteps_X,
                        StepsPerPixel_YImageToSteps_Y,
                        GainX,
                        GainY,
                        MinimumCorrenction,
                        Angle,
                        MotorSpeed,
                        Delay,
                        FramesToSkip,
                        DitherSize,
                        XAxisBacklash,
                        YAxisBacklash,
                        Feedback,
                        BinX,
                        BinY,
                        IsST4Valid,
                        IsAOCalibrated,
                        RAPositiveBacklashBumpDuration,
                        RAPositivePixelsPerSecondX,
                        RAPositivePixelsPerSecondY,
                        RANegativeBacklashBumpDuration,
                        RANegativePixelsPerSecondX,
                        RANegativePixelsPerSecondY,
                        DECPositiveBacklashBumpDuration,
                        DECPositivePixelsPerSecondX,
                        DECPositivePixelsPerSecondY,
                        DECNegativeBacklashBumpDuration,
                        DECNegativePixelsPerSecondX,
                        DECNegativePixelsPerSecondY,
                        RAPositiveLimitX,
                        RAPositiveLimitY,
                        RAFromPositiveBumpDuration,
                        RANegativeLimitX,
                        RANegativeLimitY,
                        RAFromNegativeBumpDuration,
                        DECPositiveLimitX,
                        DECPositiveLimitY,
                        DECFromPositiveBumpDuration,
                        DECNegativeLimitX,
                        DECNegativeLimitY,
                        DECFromNegativeBumpDuration,
                        Declination,
                        RotationAngle,
                        PierSide,
                        MountGuideType};
                rowCalibrationRow.ItemArray = columnValuesArray;
                this.Rows.Add(rowCalibrationRow);
                return rowCalibrationRow;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public virtual System.Collections.IEnumerator GetEnumerator() {
                return this.Rows.GetEnumerator();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public override System.Data.DataTable Clone() {
                CalibrationDataTable cln = ((CalibrationDataTable)(base.Clone()));
                cln.InitVars();
                return cln;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataTable CreateInstance() {
                return new CalibrationDataTable();
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal void InitVars() {
                this.columnStepsPerPixel_XImageToSteps_X = base.Columns["StepsPerPixel_XImageToSteps_X"];
                this.columnStepsPerPixel_XImageToSteps_Y = base.Columns["StepsPerPixel_XImageToSteps_Y"];
                this.columnStepsPerPixel_YImageToSteps_X = base.Columns["StepsPerPixel_YImageToSteps_X"];
                this.columnStepsPerPixel_YImageToSteps_Y = base.Columns["StepsPerPixel_YImageToSteps_Y"];
                this.columnGainX = base.Columns["GainX"];
                this.columnGainY = base.Columns["GainY"];
                this.columnMinimumCorrenction = base.Columns["MinimumCorrenction"];
                this.columnAngle = base.Columns["Angle"];
                this.columnMotorSpeed = base.Columns["MotorSpeed"];
                this.columnDelay = base.Columns["Delay"];
                this.columnFramesToSkip = base.Columns["FramesToSkip"];
                this.columnDitherSize = base.Columns["DitherSize"];
                this.columnXAxisBacklash = base.Columns["XAxisBacklash"];
                this.columnYAxisBacklash = base.Columns["YAxisBacklash"];
                this.columnFeedback = base.Columns["Feedback"];
                this.columnBinX = base.Columns["BinX"];
                this.columnBinY = base.Columns["BinY"];
                this.columnIsST4Valid = base.Columns["IsST4Valid"];
                this.columnIsAOCalibrated = base.Columns["IsAOCalibrated"];
                this.columnRAPositiveBacklashBumpDuration = base.Columns["RAPositiveBacklashBumpDuration"];
                this.columnRAPositivePixelsPerSecondX = base.Columns["RAPositivePixelsPerSecondX"];
                this.columnRAPositivePixelsPerSecondY = base.Columns["RAPositivePixelsPerSecondY"];
                this.columnRANegativeBacklashBumpDuration = base.Columns["RANegativeBacklashBumpDuration"];
                this.columnRANegativePixelsPerSecondX = base.Columns["RANegativePixelsPerSecondX"];
                this.columnRANegativePixelsPerSecondY = base.Columns["RANegativePixelsPerSecondY"];
                this.columnDECPositiveBacklashBumpDuration = base.Columns["DECPositiveBacklashBumpDuration"];
                this.columnDECPositivePixelsPerSecondX = base.Columns["DECPositivePixelsPerSecondX"];
                this.columnDECPositivePixelsPerSecondY = base.Columns["DECPositivePixelsPerSecondY"];
                this.columnDECNegativeBacklashBumpDuration = base.Columns["DECNegativeBacklashBumpDuration"];
                this.columnDECNegativePixelsPerSecondX = base.Columns["DECNegativePixelsPerSecondX"];
                this.columnDECNegativePixelsPerSecondY = base.Columns["DECNegativePixelsPerSecondY"];
                this.columnRAPositiveLimitX = base.Columns["RAPositiveLimitX"];
                this.columnRAPositiveLimitY = base.Columns["RAPositiveLimitY"];
                this.columnRAFromPositiveBumpDuration = base.Columns["RAFromPositiveBumpDuration"];
                this.columnRANegativeLimitX = base.Columns["RANegativeLimitX"];
                this.columnRANegativeLimitY = base.Columns["RANegativeLimitY"];
                this.columnRAFromNegativeBumpDuration = base.Columns["RAFromNegativeBumpDuration"];
                this.columnDECPositiveLimitX = base.Columns["DECPositiveLimitX"];
                this.columnDECPositiveLimitY = base.Columns["DECPositiveLimitY"];
                this.columnDECFromPositiveBumpDuration = base.Columns["DECFromPositiveBumpDuration"];
                this.columnDECNegativeLimitX = base.Columns["DECNegativeLimitX"];
                this.columnDECNegativeLimitY = base.Columns["DECNegativeLimitY"];
                this.columnDECFromNegativeBumpDuration = base.Columns["DECFromNegativeBumpDuration"];
                this.columnDeclination = base.Columns["Declination"];
                this.columnRotationAngle = base.Columns["RotationAngle"];
                this.columnPierSide = base.Columns["PierSide"];
                this.columnMountGuideType = base.Columns["MountGuideType"];
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            private void InitClass() {
                this.columnStepsPerPixel_XImageToSteps_X = new System.Data.DataColumn("StepsPerPixel_XImageToSteps_X", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepsPerPixel_XImageToSteps_X);
                this.columnStepsPerPixel_XImageToSteps_Y = new System.Data.DataColumn("StepsPerPixel_XImageToSteps_Y", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepsPerPixel_XImageToSteps_Y);
                this.columnStepsPerPixel_YImageToSteps_X = new System.Data.DataColumn("StepsPerPixel_YImageToSteps_X", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepsPerPixel_YImageToSteps_X);
                this.columnStepsPerPixel_YImageToSteps_Y = new System.Data.DataColumn("StepsPerPixel_YImageToSteps_Y", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnStepsPerPixel_YImageToSteps_Y);
                this.columnGainX = new System.Data.DataColumn("GainX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGainX);
                this.columnGainY = new System.Data.DataColumn("GainY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnGainY);
                this.columnMinimumCorrenction = new System.Data.DataColumn("MinimumCorrenction", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMinimumCorrenction);
                this.columnAngle = new System.Data.DataColumn("Angle", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnAngle);
                this.columnMotorSpeed = new System.Data.DataColumn("MotorSpeed", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMotorSpeed);
                this.columnDelay = new System.Data.DataColumn("Delay", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDelay);
                this.columnFramesToSkip = new System.Data.DataColumn("FramesToSkip", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFramesToSkip);
                this.columnDitherSize = new System.Data.DataColumn("DitherSize", typeof(decimal), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDitherSize);
                this.columnXAxisBacklash = new System.Data.DataColumn("XAxisBacklash", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnXAxisBacklash);
                this.columnYAxisBacklash = new System.Data.DataColumn("YAxisBacklash", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnYAxisBacklash);
                this.columnFeedback = new System.Data.DataColumn("Feedback", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnFeedback);
                this.columnBinX = new System.Data.DataColumn("BinX", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBinX);
                this.columnBinY = new System.Data.DataColumn("BinY", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnBinY);
                this.columnIsST4Valid = new System.Data.DataColumn("IsST4Valid", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsST4Valid);
                this.columnIsAOCalibrated = new System.Data.DataColumn("IsAOCalibrated", typeof(bool), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnIsAOCalibrated);
                this.columnRAPositiveBacklashBumpDuration = new System.Data.DataColumn("RAPositiveBacklashBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAPositiveBacklashBumpDuration);
                this.columnRAPositivePixelsPerSecondX = new System.Data.DataColumn("RAPositivePixelsPerSecondX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAPositivePixelsPerSecondX);
                this.columnRAPositivePixelsPerSecondY = new System.Data.DataColumn("RAPositivePixelsPerSecondY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAPositivePixelsPerSecondY);
                this.columnRANegativeBacklashBumpDuration = new System.Data.DataColumn("RANegativeBacklashBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANegativeBacklashBumpDuration);
                this.columnRANegativePixelsPerSecondX = new System.Data.DataColumn("RANegativePixelsPerSecondX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANegativePixelsPerSecondX);
                this.columnRANegativePixelsPerSecondY = new System.Data.DataColumn("RANegativePixelsPerSecondY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANegativePixelsPerSecondY);
                this.columnDECPositiveBacklashBumpDuration = new System.Data.DataColumn("DECPositiveBacklashBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECPositiveBacklashBumpDuration);
                this.columnDECPositivePixelsPerSecondX = new System.Data.DataColumn("DECPositivePixelsPerSecondX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECPositivePixelsPerSecondX);
                this.columnDECPositivePixelsPerSecondY = new System.Data.DataColumn("DECPositivePixelsPerSecondY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECPositivePixelsPerSecondY);
                this.columnDECNegativeBacklashBumpDuration = new System.Data.DataColumn("DECNegativeBacklashBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECNegativeBacklashBumpDuration);
                this.columnDECNegativePixelsPerSecondX = new System.Data.DataColumn("DECNegativePixelsPerSecondX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECNegativePixelsPerSecondX);
                this.columnDECNegativePixelsPerSecondY = new System.Data.DataColumn("DECNegativePixelsPerSecondY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECNegativePixelsPerSecondY);
                this.columnRAPositiveLimitX = new System.Data.DataColumn("RAPositiveLimitX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAPositiveLimitX);
                this.columnRAPositiveLimitY = new System.Data.DataColumn("RAPositiveLimitY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAPositiveLimitY);
                this.columnRAFromPositiveBumpDuration = new System.Data.DataColumn("RAFromPositiveBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAFromPositiveBumpDuration);
                this.columnRANegativeLimitX = new System.Data.DataColumn("RANegativeLimitX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANegativeLimitX);
                this.columnRANegativeLimitY = new System.Data.DataColumn("RANegativeLimitY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRANegativeLimitY);
                this.columnRAFromNegativeBumpDuration = new System.Data.DataColumn("RAFromNegativeBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRAFromNegativeBumpDuration);
                this.columnDECPositiveLimitX = new System.Data.DataColumn("DECPositiveLimitX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECPositiveLimitX);
                this.columnDECPositiveLimitY = new System.Data.DataColumn("DECPositiveLimitY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECPositiveLimitY);
                this.columnDECFromPositiveBumpDuration = new System.Data.DataColumn("DECFromPositiveBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECFromPositiveBumpDuration);
                this.columnDECNegativeLimitX = new System.Data.DataColumn("DECNegativeLimitX", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECNegativeLimitX);
                this.columnDECNegativeLimitY = new System.Data.DataColumn("DECNegativeLimitY", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECNegativeLimitY);
                this.columnDECFromNegativeBumpDuration = new System.Data.DataColumn("DECFromNegativeBumpDuration", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDECFromNegativeBumpDuration);
                this.columnDeclination = new System.Data.DataColumn("Declination", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnDeclination);
                this.columnRotationAngle = new System.Data.DataColumn("RotationAngle", typeof(float), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnRotationAngle);
                this.columnPierSide = new System.Data.DataColumn("PierSide", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnPierSide);
                this.columnMountGuideType = new System.Data.DataColumn("MountGuideType", typeof(int), null, System.Data.MappingType.Element);
                base.Columns.Add(this.columnMountGuideType);
                this.columnIsST4Valid.AllowDBNull = false;
                this.columnIsST4Valid.DefaultValue = false;
                this.columnIsAOCalibrated.AllowDBNull = false;
                this.columnIsAOCalibrated.DefaultValue = false;
                this.columnDeclination.DefaultValue = ((float)(0f));
                this.columnRotationAngle.DefaultValue = ((float)(0f));
                this.columnPierSide.DefaultValue = ((int)(0));
                this.columnMountGuideType.DefaultValue = ((int)(0));
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationRow NewCalibrationRow() {
                return ((CalibrationRow)(this.NewRow()));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Data.DataRow NewRowFromBuilder(System.Data.DataRowBuilder builder) {
                return new CalibrationRow(builder);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override System.Type GetRowType() {
                return typeof(CalibrationRow);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanged(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanged(e);
                if ((this.CalibrationRowChanged != null)) {
                    this.CalibrationRowChanged(this, new CalibrationRowChangeEvent(((CalibrationRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowChanging(System.Data.DataRowChangeEventArgs e) {
                base.OnRowChanging(e);
                if ((this.CalibrationRowChanging != null)) {
                    this.CalibrationRowChanging(this, new CalibrationRowChangeEvent(((CalibrationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleted(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleted(e);
                if ((this.CalibrationRowDeleted != null)) {
                    this.CalibrationRowDeleted(this, new CalibrationRowChangeEvent(((CalibrationRow)(e.Row)), e.Action));
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            protected override void OnRowDeleting(System.Data.DataRowChangeEventArgs e) {
                base.OnRowDeleting(e);
                if ((this.CalibrationRowDeleting != null)) {
                    this.CalibrationRowDeleting(this, new CalibrationRowChangeEvent(((CalibrationRow)(e.Row)), e.Action));
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void RemoveCalibrationRow(CalibrationRow row) {
                this.Rows.Remove(row);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public static global::System.Xml.Schema.XmlSchemaComplexType GetTypedTableSchema(global::System.Xml.Schema.XmlSchemaSet xs) {
                global::System.Xml.Schema.XmlSchemaComplexType type = new global::System.Xml.Schema.XmlSchemaComplexType();
                global::System.Xml.Schema.XmlSchemaSequence sequence = new global::System.Xml.Schema.XmlSchemaSequence();
                DataSetCalibrationconfig ds = new DataSetCalibrationconfig();
                global::System.Xml.Schema.XmlSchemaAny any1 = new global::System.Xml.Schema.XmlSchemaAny();
                any1.Namespace = "http://www.w3.org/2001/XMLSchema";
                any1.MinOccurs = new decimal(0);
                any1.MaxOccurs = decimal.MaxValue;
                any1.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any1);
                global::System.Xml.Schema.XmlSchemaAny any2 = new global::System.Xml.Schema.XmlSchemaAny();
                any2.Namespace = "urn:schemas-microsoft-com:xml-diffgram-v1";
                any2.MinOccurs = new decimal(1);
                any2.ProcessContents = global::System.Xml.Schema.XmlSchemaContentProcessing.Lax;
                sequence.Items.Add(any2);
                global::System.Xml.Schema.XmlSchemaAttribute attribute1 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute1.Name = "namespace";
                attribute1.FixedValue = ds.Namespace;
                type.Attributes.Add(attribute1);
                global::System.Xml.Schema.XmlSchemaAttribute attribute2 = new global::System.Xml.Schema.XmlSchemaAttribute();
                attribute2.Name = "tableTypeName";
                attribute2.FixedValue = "CalibrationDataTable";
                type.Attributes.Add(attribute2);
                type.Particle = sequence;
                global::System.Xml.Schema.XmlSchema dsSchema = ds.GetSchemaSerializable();
                if (xs.Contains(dsSchema.TargetNamespace)) {
                    global::System.IO.MemoryStream s1 = new global::System.IO.MemoryStream();
                    global::System.IO.MemoryStream s2 = new global::System.IO.MemoryStream();
                    try {
                        global::System.Xml.Schema.XmlSchema schema = null;
                        dsSchema.Write(s1);
                        for (global::System.Collections.IEnumerator schemas = xs.Schemas(dsSchema.TargetNamespace).GetEnumerator(); schemas.MoveNext(); ) {
                            schema = ((global::System.Xml.Schema.XmlSchema)(schemas.Current));
                            s2.SetLength(0);
                            schema.Write(s2);
                            if ((s1.Length == s2.Length)) {
                                s1.Position = 0;
                                s2.Position = 0;
                                for (; ((s1.Position != s1.Length) 
                                            && (s1.ReadByte() == s2.ReadByte())); ) {
                                    ;
                                }
                                if ((s1.Position == s1.Length)) {
                                    return type;
                                }
                            }
                        }
                    }
                    finally {
                        if ((s1 != null)) {
                            s1.Close();
                        }
                        if ((s2 != null)) {
                            s2.Close();
                        }
                    }
                }
                xs.Add(dsSchema);
                return type;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CalibrationRow : System.Data.DataRow {

            private CalibrationDataTable tableCalibration;
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            internal CalibrationRow(System.Data.DataRowBuilder rb) : 
                    base(rb) {
                this.tableCalibration = ((CalibrationDataTable)(this.Table));
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float StepsPerPixel_XImageToSteps_X {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.StepsPerPixel_XImageToSteps_XColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'StepsPerPixel_XImageToSteps_X\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.StepsPerPixel_XImageToSteps_XColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float StepsPerPixel_XImageToSteps_Y {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.StepsPerPixel_XImageToSteps_YColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'StepsPerPixel_XImageToSteps_Y\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.StepsPerPixel_XImageToSteps_YColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float StepsPerPixel_YImageToSteps_X {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.StepsPerPixel_YImageToSteps_XColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'StepsPerPixel_YImageToSteps_X\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.StepsPerPixel_YImageToSteps_XColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float StepsPerPixel_YImageToSteps_Y {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.StepsPerPixel_YImageToSteps_YColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'StepsPerPixel_YImageToSteps_Y\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.StepsPerPixel_YImageToSteps_YColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float GainX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.GainXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'GainX\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.GainXColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float GainY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.GainYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'GainY\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.GainYColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float MinimumCorrenction {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.MinimumCorrenctionColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MinimumCorrenction\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.MinimumCorrenctionColumn] = value;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Angle {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.AngleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Angle\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.AngleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MotorSpeed {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.MotorSpeedColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MotorSpeed\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.MotorSpeedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Delay {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.DelayColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Delay\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DelayColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int FramesToSkip {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.FramesToSkipColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'FramesToSkip\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.FramesToSkipColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public decimal DitherSize {
                get {
                    try {
                        return ((decimal)(this[this.tableCalibration.DitherSizeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DitherSize\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DitherSizeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float XAxisBacklash {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.XAxisBacklashColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'XAxisBacklash\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.XAxisBacklashColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float YAxisBacklash {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.YAxisBacklashColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'YAxisBacklash\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.YAxisBacklashColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int Feedback {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.FeedbackColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Feedback\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.FeedbackColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BinX {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.BinXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'BinX\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.BinXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int BinY {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.BinYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'BinY\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.BinYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsST4Valid {
                get {
                    return ((bool)(this[this.tableCalibration.IsST4ValidColumn]));
                }
                set {
                    this[this.tableCalibration.IsST4ValidColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAOCalibrated {
                get {
                    return ((bool)(this[this.tableCalibration.IsAOCalibratedColumn]));
                }
                set {
                    this[this.tableCalibration.IsAOCalibratedColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RAPositiveBacklashBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.RAPositiveBacklashBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAPositiveBacklashBumpDuration\' in table \'Calibration\' is DB" +
                                "Null.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAPositiveBacklashBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RAPositivePixelsPerSecondX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RAPositivePixelsPerSecondXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAPositivePixelsPerSecondX\' in table \'Calibration\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAPositivePixelsPerSecondXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RAPositivePixelsPerSecondY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RAPositivePixelsPerSecondYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAPositivePixelsPerSecondY\' in table \'Calibration\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAPositivePixelsPerSecondYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RANegativeBacklashBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.RANegativeBacklashBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RANegativeBacklashBumpDuration\' in table \'Calibration\' is D" +
                                "BNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RANegativeBacklashBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RANegativePixelsPerSecondX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RANegativePixelsPerSecondXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RANegativePixelsPerSecondX\' in table \'Calibration\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RANegativePixelsPerSecondXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RANegativePixelsPerSecondY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RANegativePixelsPerSecondYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RANegativePixelsPerSecondY\' in table \'Calibration\' is DBNul" +
                                "l.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RANegativePixelsPerSecondYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DECPositiveBacklashBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.DECPositiveBacklashBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECPositiveBacklashBumpDuration\' in table \'Calibration\' is" +
                                " DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECPositiveBacklashBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECPositivePixelsPerSecondX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECPositivePixelsPerSecondXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECPositivePixelsPerSecondX\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECPositivePixelsPerSecondXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECPositivePixelsPerSecondY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECPositivePixelsPerSecondYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECPositivePixelsPerSecondY\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECPositivePixelsPerSecondYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DECNegativeBacklashBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.DECNegativeBacklashBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECNegativeBacklashBumpDuration\' in table \'Calibration\' is " +
                                "DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECNegativeBacklashBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECNegativePixelsPerSecondX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECNegativePixelsPerSecondXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECNegativePixelsPerSecondX\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECNegativePixelsPerSecondXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECNegativePixelsPerSecondY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECNegativePixelsPerSecondYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECNegativePixelsPerSecondY\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECNegativePixelsPerSecondYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RAPositiveLimitX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RAPositiveLimitXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAPositiveLimitX\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAPositiveLimitXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RAPositiveLimitY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RAPositiveLimitYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAPositiveLimitY\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAPositiveLimitYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RAFromPositiveBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.RAFromPositiveBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAFromPositiveBumpDuration\' in table \'Calibration\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAFromPositiveBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RANegativeLimitX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RANegativeLimitXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RANegativeLimitX\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RANegativeLimitXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RANegativeLimitY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RANegativeLimitYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RANegativeLimitY\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RANegativeLimitYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int RAFromNegativeBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.RAFromNegativeBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RAFromNegativeBumpDuration\' in table \'Calibration\' is DBNu" +
                                "ll.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RAFromNegativeBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECPositiveLimitX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECPositiveLimitXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECPositiveLimitX\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECPositiveLimitXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECPositiveLimitY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECPositiveLimitYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECPositiveLimitY\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECPositiveLimitYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DECFromPositiveBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.DECFromPositiveBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECFromPositiveBumpDuration\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECFromPositiveBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECNegativeLimitX {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECNegativeLimitXColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECNegativeLimitX\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECNegativeLimitXColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float DECNegativeLimitY {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DECNegativeLimitYColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECNegativeLimitY\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECNegativeLimitYColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int DECFromNegativeBumpDuration {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.DECFromNegativeBumpDurationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'DECFromNegativeBumpDuration\' in table \'Calibration\' is DBN" +
                                "ull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DECFromNegativeBumpDurationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float Declination {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.DeclinationColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'Declination\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.DeclinationColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public float RotationAngle {
                get {
                    try {
                        return ((float)(this[this.tableCalibration.RotationAngleColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'RotationAngle\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.RotationAngleColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int PierSide {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.PierSideColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'PierSide\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.PierSideColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public int MountGuideType {
                get {
                    try {
                        return ((int)(this[this.tableCalibration.MountGuideTypeColumn]));
                    }
                    catch (global::System.InvalidCastException e) {
                        throw new System.Data.StrongTypingException("The value for column \'MountGuideType\' in table \'Calibration\' is DBNull.", e);
                    }
                }
                set {
                    this[this.tableCalibration.MountGuideTypeColumn] = value;
                }
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepsPerPixel_XImageToSteps_XNull() {
                return this.IsNull(this.tableCalibration.StepsPerPixel_XImageToSteps_XColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepsPerPixel_XImageToSteps_XNull() {
                this[this.tableCalibration.StepsPerPixel_XImageToSteps_XColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepsPerPixel_XImageToSteps_YNull() {
                return this.IsNull(this.tableCalibration.StepsPerPixel_XImageToSteps_YColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepsPerPixel_XImageToSteps_YNull() {
                this[this.tableCalibration.StepsPerPixel_XImageToSteps_YColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepsPerPixel_YImageToSteps_XNull() {
                return this.IsNull(this.tableCalibration.StepsPerPixel_YImageToSteps_XColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepsPerPixel_YImageToSteps_XNull() {
                this[this.tableCalibration.StepsPerPixel_YImageToSteps_XColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsStepsPerPixel_YImageToSteps_YNull() {
                return this.IsNull(this.tableCalibration.StepsPerPixel_YImageToSteps_YColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetStepsPerPixel_YImageToSteps_YNull() {
                this[this.tableCalibration.StepsPerPixel_YImageToSteps_YColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGainXNull() {
                return this.IsNull(this.tableCalibration.GainXColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGainXNull() {
                this[this.tableCalibration.GainXColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsGainYNull() {
                return this.IsNull(this.tableCalibration.GainYColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetGainYNull() {
                this[this.tableCalibration.GainYColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMinimumCorrenctionNull() {
                return this.IsNull(this.tableCalibration.MinimumCorrenctionColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMinimumCorrenctionNull() {
                this[this.tableCalibration.MinimumCorrenctionColumn] = System.Convert.DBNull;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsAngleNull() {
                return this.IsNull(this.tableCalibration.AngleColumn);
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetAngleNull() {
                this[this.tableCalibration.AngleColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMotorSpeedNull() {
                return this.IsNull(this.tableCalibration.MotorSpeedColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMotorSpeedNull() {
                this[this.tableCalibration.MotorSpeedColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDelayNull() {
                return this.IsNull(this.tableCalibration.DelayColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDelayNull() {
                this[this.tableCalibration.DelayColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFramesToSkipNull() {
                return this.IsNull(this.tableCalibration.FramesToSkipColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFramesToSkipNull() {
                this[this.tableCalibration.FramesToSkipColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDitherSizeNull() {
                return this.IsNull(this.tableCalibration.DitherSizeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDitherSizeNull() {
                this[this.tableCalibration.DitherSizeColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsXAxisBacklashNull() {
                return this.IsNull(this.tableCalibration.XAxisBacklashColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetXAxisBacklashNull() {
                this[this.tableCalibration.XAxisBacklashColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsYAxisBacklashNull() {
                return this.IsNull(this.tableCalibration.YAxisBacklashColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetYAxisBacklashNull() {
                this[this.tableCalibration.YAxisBacklashColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsFeedbackNull() {
                return this.IsNull(this.tableCalibration.FeedbackColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetFeedbackNull() {
                this[this.tableCalibration.FeedbackColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBinXNull() {
                return this.IsNull(this.tableCalibration.BinXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBinXNull() {
                this[this.tableCalibration.BinXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsBinYNull() {
                return this.IsNull(this.tableCalibration.BinYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetBinYNull() {
                this[this.tableCalibration.BinYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAPositiveBacklashBumpDurationNull() {
                return this.IsNull(this.tableCalibration.RAPositiveBacklashBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAPositiveBacklashBumpDurationNull() {
                this[this.tableCalibration.RAPositiveBacklashBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAPositivePixelsPerSecondXNull() {
                return this.IsNull(this.tableCalibration.RAPositivePixelsPerSecondXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAPositivePixelsPerSecondXNull() {
                this[this.tableCalibration.RAPositivePixelsPerSecondXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAPositivePixelsPerSecondYNull() {
                return this.IsNull(this.tableCalibration.RAPositivePixelsPerSecondYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAPositivePixelsPerSecondYNull() {
                this[this.tableCalibration.RAPositivePixelsPerSecondYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRANegativeBacklashBumpDurationNull() {
                return this.IsNull(this.tableCalibration.RANegativeBacklashBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRANegativeBacklashBumpDurationNull() {
                this[this.tableCalibration.RANegativeBacklashBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRANegativePixelsPerSecondXNull() {
                return this.IsNull(this.tableCalibration.RANegativePixelsPerSecondXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRANegativePixelsPerSecondXNull() {
                this[this.tableCalibration.RANegativePixelsPerSecondXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRANegativePixelsPerSecondYNull() {
                return this.IsNull(this.tableCalibration.RANegativePixelsPerSecondYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRANegativePixelsPerSecondYNull() {
                this[this.tableCalibration.RANegativePixelsPerSecondYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECPositiveBacklashBumpDurationNull() {
                return this.IsNull(this.tableCalibration.DECPositiveBacklashBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECPositiveBacklashBumpDurationNull() {
                this[this.tableCalibration.DECPositiveBacklashBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECPositivePixelsPerSecondXNull() {
                return this.IsNull(this.tableCalibration.DECPositivePixelsPerSecondXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECPositivePixelsPerSecondXNull() {
                this[this.tableCalibration.DECPositivePixelsPerSecondXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECPositivePixelsPerSecondYNull() {
                return this.IsNull(this.tableCalibration.DECPositivePixelsPerSecondYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECPositivePixelsPerSecondYNull() {
                this[this.tableCalibration.DECPositivePixelsPerSecondYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECNegativeBacklashBumpDurationNull() {
                return this.IsNull(this.tableCalibration.DECNegativeBacklashBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECNegativeBacklashBumpDurationNull() {
                this[this.tableCalibration.DECNegativeBacklashBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECNegativePixelsPerSecondXNull() {
                return this.IsNull(this.tableCalibration.DECNegativePixelsPerSecondXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECNegativePixelsPerSecondXNull() {
                this[this.tableCalibration.DECNegativePixelsPerSecondXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECNegativePixelsPerSecondYNull() {
                return this.IsNull(this.tableCalibration.DECNegativePixelsPerSecondYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECNegativePixelsPerSecondYNull() {
                this[this.tableCalibration.DECNegativePixelsPerSecondYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAPositiveLimitXNull() {
                return this.IsNull(this.tableCalibration.RAPositiveLimitXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAPositiveLimitXNull() {
                this[this.tableCalibration.RAPositiveLimitXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAPositiveLimitYNull() {
                return this.IsNull(this.tableCalibration.RAPositiveLimitYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAPositiveLimitYNull() {
                this[this.tableCalibration.RAPositiveLimitYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAFromPositiveBumpDurationNull() {
                return this.IsNull(this.tableCalibration.RAFromPositiveBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAFromPositiveBumpDurationNull() {
                this[this.tableCalibration.RAFromPositiveBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRANegativeLimitXNull() {
                return this.IsNull(this.tableCalibration.RANegativeLimitXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRANegativeLimitXNull() {
                this[this.tableCalibration.RANegativeLimitXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRANegativeLimitYNull() {
                return this.IsNull(this.tableCalibration.RANegativeLimitYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRANegativeLimitYNull() {
                this[this.tableCalibration.RANegativeLimitYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRAFromNegativeBumpDurationNull() {
                return this.IsNull(this.tableCalibration.RAFromNegativeBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRAFromNegativeBumpDurationNull() {
                this[this.tableCalibration.RAFromNegativeBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECPositiveLimitXNull() {
                return this.IsNull(this.tableCalibration.DECPositiveLimitXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECPositiveLimitXNull() {
                this[this.tableCalibration.DECPositiveLimitXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECPositiveLimitYNull() {
                return this.IsNull(this.tableCalibration.DECPositiveLimitYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECPositiveLimitYNull() {
                this[this.tableCalibration.DECPositiveLimitYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECFromPositiveBumpDurationNull() {
                return this.IsNull(this.tableCalibration.DECFromPositiveBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECFromPositiveBumpDurationNull() {
                this[this.tableCalibration.DECFromPositiveBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECNegativeLimitXNull() {
                return this.IsNull(this.tableCalibration.DECNegativeLimitXColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECNegativeLimitXNull() {
                this[this.tableCalibration.DECNegativeLimitXColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECNegativeLimitYNull() {
                return this.IsNull(this.tableCalibration.DECNegativeLimitYColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECNegativeLimitYNull() {
                this[this.tableCalibration.DECNegativeLimitYColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDECFromNegativeBumpDurationNull() {
                return this.IsNull(this.tableCalibration.DECFromNegativeBumpDurationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDECFromNegativeBumpDurationNull() {
                this[this.tableCalibration.DECFromNegativeBumpDurationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsDeclinationNull() {
                return this.IsNull(this.tableCalibration.DeclinationColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetDeclinationNull() {
                this[this.tableCalibration.DeclinationColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsRotationAngleNull() {
                return this.IsNull(this.tableCalibration.RotationAngleColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetRotationAngleNull() {
                this[this.tableCalibration.RotationAngleColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsPierSideNull() {
                return this.IsNull(this.tableCalibration.PierSideColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetPierSideNull() {
                this[this.tableCalibration.PierSideColumn] = System.Convert.DBNull;
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public bool IsMountGuideTypeNull() {
                return this.IsNull(this.tableCalibration.MountGuideTypeColumn);
            }

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public void SetMountGuideTypeNull() {
                this[this.tableCalibration.MountGuideTypeColumn] = System.Convert.DBNull;
            }
        }
        
        [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Data.Design.TypedDataSetGenerator", "2.0.0.0")]
        public class CalibrationRowChangeEvent : System.EventArgs {
            
            private CalibrationRow eventRow;

            private System.Data.DataRowAction eventAction;

            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationRowChangeEvent(CalibrationRow row, System.Data.DataRowAction action) {
                this.eventRow = row;
                this.eventAction = action;
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public CalibrationRow Row {
                get {
                    return this.eventRow;
                }
            }
            
            [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
            public System.Data.DataRowAction Action {
                get {
                    return this.eventAction;
                }
            }
        }

        public delegate void CalibrationRowChangeEventHandler(object sender, CalibrationRowChangeEvent e);
    }
}
