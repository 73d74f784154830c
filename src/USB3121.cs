using System;
using System.Runtime.InteropServices;

namespace Sys
{
    /// <summary>
    /// Managed mirror of the native driver interface. Every struct's field order and field sizes
    /// must match the native layout exactly, because the structs are passed by ref and copied field
    /// by field. The reserved fields hold those offsets in place and should be left at 0.
    /// </summary>
    public class USB3121
    {
        /*************************************************
        *  Common Define 
        *************************************************/

        public const int USB3121_AI_MAX_CHANNELS = 32;
        /// <summary>
        /// AO_PARAM declares exactly this many channel fields, CHParam0 to CHParam3, rather than an
        /// array.
        /// </summary>
        public const int USB3121_AO_MAX_CHANNELS = 4;
        /// <summary>
        /// Valid nPort values for the DIO functions are 0 and 1.
        /// </summary>
        public const int USB3121_DIO_MAX_PORTS = 2;
        /// <summary>
        /// Each port has 8 lines, which matches the eight bOutputEn fields in USB3121_DIO_PARAM.
        /// </summary>
        public const int USB3121_DIO_PORT0_MAX_LINES = 8;
        public const int USB3121_DIO_PORT1_MAX_LINES = 8;

        /*************************************************
         *  AI define 
         * 
         *************************************************/

        /*! Define for nChanRange member of USB3121_AI_CH_PARAM structure */
        public const uint USB3121_AI_SAMPRANGE_N10_P10V = 0;
        /// <summary>
        /// Codes 0 to 3 map to the plus-or-minus 10, 5, 2 and 1 V ranges in that order.
        /// </summary>
        public const uint USB3121_AI_SAMPRANGE_N5_P5V = 1;
        public const uint USB3121_AI_SAMPRANGE_N2_P2V = 2;
        public const uint USB3121_AI_SAMPRANGE_N1_P1V = 3;

        /*! Define for nChanRef member of USB3121_AI_CH_PARAM structure */
        public const uint USB3121_AI_REFGND_RSE = 0;
        /// <summary>
        /// Reference-ground choices for the nRefGround member of USB3121_AI_CH_PARAM.
        /// </summary>
        public const uint USB3121_AI_REFGND_NRSE = 1;
        public const uint USB3121_AI_REFGND_DIFF = 2;

        /*! Define for nSampSignal member of USB3121_AI_PARAM structure */
        public const uint USB3121_AI_SAMPSIGNAL_AI = 0;
        /// <summary>
        /// Values above 0 route an internal reference or an AO output, or its negative, to the
        /// sampled channel in place of the external input.
        /// </summary>
        public const uint USB3121_AI_SAMPSIGNAL_0V = 1;
        public const uint USB3121_AI_SAMPSIGNAL_4D096V = 2;
        public const uint USB3121_AI_SAMPSIGNAL_N4D096V = 3;
        public const uint USB3121_AI_SAMPSIGNAL_AO0 = 4;
        public const uint USB3121_AI_SAMPSIGNAL_NAO0 = 5;
        public const uint USB3121_AI_SAMPSIGNAL_AO1 = 6;
        public const uint USB3121_AI_SAMPSIGNAL_NAO1 = 7;
        public const uint USB3121_AI_SAMPSIGNAL_AO2 = 8;
        public const uint USB3121_AI_SAMPSIGNAL_NAO2 = 9;
        public const uint USB3121_AI_SAMPSIGNAL_AO3 = 10;
        public const uint USB3121_AI_SAMPSIGNAL_NAO3 = 11;

        /*! Define for nSampMode member of USB3121_AI_PARAM structure */
        public const uint USB3121_AI_SAMPMODE_ONE_DEMAND = 0;
        /// <summary>
        /// Value 1 is not defined for AI, while AO does define 1 as a one-sample hardware-timed
        /// mode. Copying an AO mode value into an AI parameter is therefore not symmetric.
        /// </summary>
        public const uint USB3121_AI_SAMPMODE_FINITE = 2;
        public const uint USB3121_AI_SAMPMODE_CONTINUOUS = 3;

        /*! Define for nClockSource member of USB3121_AI_PARAM structure */
        public const uint USB3121_AI_CLKSRC_LOCAL = 0;
        public const uint USB3121_AI_CLKSRC_CLKIN = 1;

        /*! Define for nDTriggerDir member of USB3121_AI_PARAM structure */
        public const uint USB3121_AI_TRIGDIR_FALLING = 0;
        /// <summary>
        /// Edge selection for the digital trigger. CHANGE fires on either edge.
        /// </summary>
        public const uint USB3121_AI_TRIGDIR_RISING = 1;
        public const uint USB3121_AI_TRIGDIR_CHANGE = 2;

        /*! Define for nATriggerDir member of USB3121_AI_PARAM structure */
        public const uint USB3121_AI_POLAR_BIPOLAR = 0;
        /// <summary>
        /// Polarity codes; the AI_PARAM field named in the comment above holds an edge direction
        /// rather than a polarity.
        /// </summary>
        public const uint USB3121_AI_POLAR_UNIPOLAR = 1;

        /*************************************************
         *  AO define 
         *************************************************/

        /*! Define for nSampRange member of USB3121_AO_CH_PARAM structure */
        public const uint USB3121_AO_SAMPRANGE_N10_P10V = 0;

        /*! Define for nSampMode member of USB3121_AO_PARAM structure */
        public const uint USB3121_AO_SAMPMODE_ONE_DEMAND = 0;
        /// <summary>
        /// A single hardware-timed sample, as opposed to 0, which is a software update on demand.
        /// </summary>
        public const uint USB3121_AO_SAMPMODE_ONE_HWTIMED = 1;
        public const uint USB3121_AO_SAMPMODE_FINITE = 2;
        public const uint USB3121_AO_SAMPMODE_CONTINUOUS = 3;

        /*! Define for nClockSource member of USB3121_AO_PARAM structure */
        public const uint USB3121_AO_CLKSRC_LOCAL = 0;
        /// <summary>
        /// CLKIN takes the sample clock from an external input instead of the module timer.
        /// </summary>
        public const uint USB3121_AO_CLKSRC_CLKIN = 1;

        /*! Define for nDTriggerDir member of USB3121_AO_PARAM structure */
        public const uint USB3121_AO_TRIGDIR_FALLING = 0;
        /// <summary>
        /// Edge selection for the AO digital trigger. CHANGE fires on either edge.
        /// </summary>
        public const uint USB3121_AO_TRIGDIR_RISING = 1;
        public const uint USB3121_AO_TRIGDIR_CHANGE = 2;

        /*! Define for AO Unipolar member member of USB3121_AO_CHANRANGE structure */
        public const uint USB3121_AO_POLAR_BIPOLAR = 0;
        /// <summary>
        /// Polarity codes matching the nPolarity field of USB3121_AO_VOLT_RANGE_INFO.
        /// </summary>
        public const uint USB3121_AO_POLAR_UNIPOLAR = 1;

        /*************************************************
         *  CTR define 
         *************************************************/

        /*! Define for nPulseDir member of USB3121_CTR_PARAM structure */
        public const uint USB3121_CTR_PULSEDIR_FALLING = 0;
        /// <summary>
        /// Edge that increments the counter. CHANGE counts both edges.
        /// </summary>
        public const uint USB3121_CTR_PULSEDIR_RISING = 1;
        public const uint USB3121_CTR_PULSEDIR_CHANGE = 2;

        /*************************************************
         *  Error Code define
         *************************************************/

        public const uint ERROR_NO_AVAILABLE_SAMPS = 0xE0000001;
        /// <summary>
        /// These codes have the top bit set, so they are declared uint; an int constant could not
        /// hold them.
        /// </summary>
        public const uint ERROR_TASK_FAIL = 0xE0000002;
        public const uint ERROR_RATE_OVER_RANGE = 0xE0000003;

        /*=============================================================
          AI Structure Define
         =============================================================*/
        /*!
          \struct USB3121_AI_CH_PARAM
          \brief  Structure for AI Subsystem Channel Parameters
         */
        public struct USB3121_AI_CH_PARAM
        {
            /*! Specifies the channel number to modify corresponding parameters. */
            public uint nChannel;

            /*! Specifies the range of A/D sampling for the channel. */
            public uint nSampleRange;
            /*! Specifies the connection type for this channel. */
            public uint nRefGround;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved0;
            /// <summary>
            /// Reserved fields keep the struct at six 32-bit words and should be left at 0.
            /// </summary>
            public uint nReserved1;
            public uint nReserved2;
        }

        /*!
         *  \struct USB3121_AI_MAIN_INFO
         *  \brief  Structure for Capbility Parameters of AI subsystem
         */
        public struct USB3121_AI_MAIN_INFO
        {
            /*! Min available count of channels */
            // 模拟通道数，总共32个模拟输入通道。
            public uint nChannelCount;

            /*! Sampling range count */
            // AI5USB/AI12USB系列提供了4种可编程的采样范围。
            public uint nSampRangeCount;

            /*! Programmable gain count */
            // 可编程增益计数，AI5USB/AI12USB系列最高可提供17X的可编程增益。
            public uint nSampGainCount;

            /*! AI Input Coupling count */
            // AI5USB/AI12USB系列只支持DC耦合。
            public uint nCouplingCount;

            /*! AI Input Impedance count */
            //输入阻抗为：1G Ω || 100pF。
            public uint nImpedanceCount;
            
            /*! Maximum conversion memory depth */
            public uint nDepthOfMemory;
            
            /*! Sampling resolution */
            // 分辨率
            public uint nSampResolution;
            
            /*! Sampling counts in depth */
            public uint nSampCodeCount;
            
            /*! Trigger level resolution */
            public uint nTrigLvlResolution;
            
            /*! Trigger level counts in depth */
            public uint nTrigLvlCodeCount;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved0;
            /// <summary>
            /// Reserved fields keep the struct size fixed for the native copy.
            /// </summary>
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
        }

        /*!
         *  \struct USB3121_AI_PARAM
         *  \brief  Structure for Control Parameters of AI subsystem
         */
        public struct USB3121_AI_PARAM
        {
            /*! Define the count of channels to do A/D sampling */
            public uint nSampChanCount;

            /*! Parameter setting for A/D channel (channels more than nSampChanCount will be ignored) */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = USB3121_AI_MAX_CHANNELS)]
            public USB3121_AI_CH_PARAM[] CHParam;

            /*! Signal type that is connected with channel which is selected by nCalCH member. */
            public uint nSampleSignal;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved0;
            /// <summary>
            /// Reserved fields sit between nSampleSignal and nSampleMode and must stay in place to
            /// keep the later offsets correct.
            /// </summary>
            public uint nReserved1;

            /*! Sampling mode. */
            public uint nSampleMode;

            /*! Count of total a/d samples in depth grouped by packet size */
            public uint nSampsPerChan;

            /*! Sample rate */
            public double fSampleRate;

            /*! Clock source type */
            public uint nClockSource;
            /*! Reserved for future expansion, should be set 0 */
            public uint bClockOutput;
            /// <summary>
            /// Reserved fields that keep fSampleRate and the trigger fields at their native
            /// offsets.
            /// </summary>
            public uint nReserved2;
            public uint nReserved3;

            /*! Specifies to enable or disable digital Trigger */
            public uint bDTriggerEn;

            /*! Specify edge type of digital Trigger */
            public uint nDTriggerDir;

            /*! Specifies to enable or disable analog Trigger */
            public uint bATriggerEn;

            /*! Specify edge type of analog Trigger */
            public uint nATriggerDir;

            /*! Specifies the channel number to which the analog Trigger is connected . */
            public uint nATrigChannel;

            /*! Specify Trigger level */
            // For bipolar - [FSR/-2,FSR/2 - 1 Code]
            // For unipolar - [0,FSR - 1 Code]
            // 模拟触发的电压。
            public float fTriggerLevel;

            /*! Specifies the trigger sensitivity. */
            // 触发敏感度。
            public uint nTriggerSens;

            /*! Specifies delay samples from trigger to start of sampling. */
            // 延时采样的数据数量。
            public uint nDelaySamps;

            /*! Specifies Reserved 32-bit data.  */
            public uint nReserved4;
            /// <summary>
            /// Trailing reserved words; removing any of them shrinks the struct, and the native
            /// side would then read past it.
            /// </summary>
            public uint nReserved5;
            public uint nReserved6;
            public uint nReserved7;
            public uint nReserved8;
            public uint nReserved9;
        }

        /*!
         *  \struct USB3121_AI_SAMP_RATE_INFO
         *  \brief  Sample Duty Ratio Info
         */
        public struct USB3121_AI_SAMP_RATE_INFO
        {
            /*! The AD sampling clock count per second. */
            public double fMaxRate;

            /*! The inverse value of AD sampling clock count per second. */
            public double fMinRate;
            /// <summary>
            /// Timer base and divider details used to derive achievable sample rates.
            /// </summary>
            public double fTimerBase;
            public uint nDivideMode;
            public uint nRateType;
            public uint nReserved0;
            public uint nReserved1;
        }

        /*!
         *  \struct USB3121_AI_STATUS
         *  \brief  Structure for Status of AI subsystem Ruuning Task
         */
        public struct USB3121_AI_STATUS
        {
            /// <summary>
            /// Fields are nonzero when true. Read this struct with USB3121_AI_GetStatus.
            /// </summary>
            public uint bTaskDone;
            public uint bTriggered;
            public uint nTaskState;
            /// <summary>
            /// Number of samples per channel buffered and ready to read without waiting.
            /// </summary>
            public uint nAvailSampsPerChan;
            public uint nMaxAvailSampsPerChan;
            public uint nBufSampsPerChan;
            /// <summary>
            /// A 64-bit counter in AI; the AO status uses a 32-bit counter at the same relative
            /// position, so the two structs are not interchangeable.
            /// </summary>
            public Int64 nSampsPerChanAcquired;
            /// <summary>
            /// Overflow counts grow when samples are lost because they were not read fast enough.
            /// </summary>
            public uint nHardOverflowCnt;
            public uint nSoftOverflowCnt;
            public uint nInitTaskCnt;
            public uint nReleaseTaskCnt;
            public uint nStartTaskCnt;
            public uint nStopTaskCnt;
            /// <summary>
            /// Transfer rate reported by the driver.
            /// </summary>
            public uint nTransRate;
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /*!
              \struct USB3121_AI_VOLT_RANGE_INFO
              \brief  Voltage Range Info with specified sampling range 
         */
        public struct USB3121_AI_VOLT_RANGE_INFO
        {
            /*! Sampling range
              <ul style="list-style:none">
              <li> - USB3121_AI_SAMPRANGE_N10_P10V: -10V~+10V </li>
              <li> - USB3121_AI_SAMPRANGE_N5_P5V: -5V~+5V </li>
              <li> - USB3121_AI_SAMPRANGE_N2_P2V: -2V~+2V </li>
              <li> - USB3121_AI_SAMPRANGE_N1_P1V: -1V~+1V </li>
              </ul>*/
            public uint nSampleRange;
            /// <summary>
            /// Pads the struct so the following doubles start on an 8-byte boundary.
            /// </summary>
            public uint nReserved0;
            /*! The max value of sampling voltage range */
            public double fMaxVolt;

            /*! The min value of sampling voltage range */
            public double fMinVolt;

            /*! The value of two times half_of_full_scale_range */
            public double fAmplitude;
            /// <summary>
            /// Half of fAmplitude; for the plus-or-minus 10 V range the amplitude is 20 and this
            /// value is 10.
            /// </summary>
            public double fHalfOfAmp;
            /*! Voltage value for sample code per 16bit A/D count value */
            public double fCodeWidth;

            /*! The offset voltage value */
            public double fOffsetVolt;
            /// <summary>
            /// The offset expressed in codes, used with fCodeWidth when scaling between codes and
            /// volts.
            /// </summary>
            public double fOffsetCode;

            /*! The information of range in string format */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] strDesc;

            /// <summary>
            /// Polarity of the range, as one of the USB3121_AI_POLAR_* values.
            /// </summary>
            public uint nPolarity;
            /// <summary>
            /// Number of codes in the range, bounded by nMinCode and nMaxCode, which are signed to
            /// match the Int16 binary arrays.
            /// </summary>
            public uint nCodeCount;
            public int nMaxCode;
            public int nMinCode;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved1;
            /// <summary>
            /// Reserved tail words that keep the native struct size.
            /// </summary>
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /*=============================================================
          AO Structure Define
         =============================================================*/
        /*!
         *  \struct USB3121_AO_CH_PARAM
         *  \brief  Structure for AO Subsystem Channel Parameters
         */
        public struct USB3121_AO_CH_PARAM
        {
            /*! Enable or disable channel sampling. */
            public uint bChannelEn;

            /*! Specifies the range of D/A output for the channel. */
            public uint nSampleRange;

            /*! Specifies the connection type for this channel. */
            public uint nReserved0;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved1;
            /// <summary>
            /// Reserved tail words; one AO channel block is six 32-bit words.
            /// </summary>
            public uint nReserved2;
            public uint nReserved3;
        }

        /*!
         *  \struct USB3121_AO_MAIN_INFO
         *  \brief  Sturcture for Capability Parameters of AO subsystem
         */
        public struct USB3121_AO_MAIN_INFO
        {
            /*! The count of channels. */
            public uint nChannelCount;

            /*! The count of sampling ranges . */
            public uint nSampRangeCount;

            /*! The count of programmable gains . */
            public uint nSampGainCount;

            /*! The count of AO input couplings. */
            public uint nCouplingCount;

            /*! The count of AO input impedances. */
            public uint nImpedanceCount;

            /*! The depth of memory space. */
            public uint nDepthOfMemory;

            /*! AO resolution. */
            public uint nSampResolution;

            /*! The max sample counts in depth. */
            public uint nSampCodeCount;

            /*! The reslution of trigger level. */
            public uint nTrigLvlResolution;

            /*! The max trigger level counts in depth. */
            public uint nTrigLvlCodeCount;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved0;
            /// <summary>
            /// Reserved tail words that keep the native struct size.
            /// </summary>
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
        }

        /*!
         *  \struct USB3121_AO_PARAM
         *  \brief  Sturcture for Control Parameters of AO subsystem
         */
        public struct USB3121_AO_PARAM
        {
            /*! Parameter setting for A/D channel (channels more than nSampChanCount will be ignored) */
            public USB3121_AO_CH_PARAM CHParam0;
            /// <summary>
            /// Four inline channel blocks, one per AO channel, in channel order. Sample data
            /// written to the device interleaves the enabled channels in this same order.
            /// </summary>
            public USB3121_AO_CH_PARAM CHParam1;
            public USB3121_AO_CH_PARAM CHParam2;
            public USB3121_AO_CH_PARAM CHParam3;

            /*! Sampling mode. */
            public uint nSampleMode;

            /*! Count of total D/A samples in depth grouped by packet size */
            public uint nSampsPerChan;

            /*! Sample rate */
            public double fSampleRate;

            /*! Clock source type */
            public uint nClockSource;

            /*! Clock output enable or disable */
            public uint bClockOutput;

            /// <summary>
            /// Nonzero enables regeneration mode.
            /// </summary>
            public uint bRegenModeEn;

            /// <summary>
            /// Pads the layout so the trigger fields land at their native offsets.
            /// </summary>
            public uint nReserved0;

            /*! Specifies to enable or disable digital Trigger */
            public uint bDTriggerEn;

            /*! Specify edge type of digital Trigger */
            public uint nDTriggerDir;

            /*! Specifies the trigger sensitivity. */
            public uint nTriggerSens;

            /*! Specifies delay samples from trigger to start of sampling. */
            public uint nDelaySamps;

            /*! Specifies Reserved 32-bit data.  */
            public uint nReserved1;
            /// <summary>
            /// Trailing reserved words that keep the native struct size.
            /// </summary>
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
            public uint nReserved5;
            public uint nReserved6;
        }

        /*!
         *  \struct USB3121_AO_SAMP_RATE_INFO
         *  \brief  Structure for sampling clock rate Info
         */
        public struct USB3121_AO_SAMP_RATE_INFO
        {
            /*! The max sampling clock rate per second. */
            public double fMaxRate;

            /*! The min sampling clock rate per second. */
            public double fMinRate;
            /// <summary>
            /// Timer base and divider details used to derive achievable AO rates.
            /// </summary>
            public double fTimerBase;
            public uint nDivideMode;
            public uint nRateType;
            /// <summary>
            /// Reserved tail words.
            /// </summary>
            public uint nReserved1;
            public uint nReserved2;
        }

        /*!
         *  \struct USB3121_AO_STATUS
         *  \brief  Structure for Task Status of AO subsystem
         */
        public struct USB3121_AO_STATUS
        {
            /*! Write 1 if task is done otherwise 0. */
            public uint bTaskDone;

            /// <summary>
            /// Nonzero once the trigger condition has occurred.
            /// </summary>
            public uint bTriggered;

            /*! Value 1 indicating that AO subsystem is running otherwise 0. */
            public uint nTaskState;

            /*! The AO available counts that have been not sent out . */
            public uint nAvailSampsPerChan;

            /*! The max AO available counts that can be written into buffer of module. */
            public uint nMaxAvailSampsPerChan;
            /// <summary>
            /// Size of the buffer per channel.
            /// </summary>
            public uint nBufSampsPerChan;

            /*! The real counts that have been sent out . */
            public uint nSampsPerChanAcquired;
            /// <summary>
            /// Underflow counts grow when the output runs out of written samples.
            /// </summary>
            public uint nHardUnderflowCnt;
            public uint nSoftUnderflowCnt;
            public uint nInitTaskCnt;
            public uint nReleaseTaskCnt;
            public uint nStartTaskCnt;
            public uint nStopTaskCnt;
            /// <summary>
            /// Transfer rate reported by the driver.
            /// </summary>
            public uint nTransRate;
            /// <summary>
            /// Reserved tail words that keep the native struct size.
            /// </summary>
            public uint nReserved0;
            public uint nReserved1;
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /*!
         *  \struct USB3121_AO_VOLT_RANGE_INFO
         *  \brief  Voltage Range Info with specified sampling range 
         */
        public struct USB3121_AO_VOLT_RANGE_INFO
        {
            /*! Sampling range
              <ul style="list-style:none">
              <li> - USB3121_AO_SAMPRANGE_N10_P10V: -10V~+10V </li>
              </ul>*/
            public uint nSampleRange;
            /// <summary>
            /// Pads the struct so the following doubles start on an 8-byte boundary.
            /// </summary>
            public uint nReserved0;

            /*! The max value of sampling voltage range */
            public double fMaxVolt;

            /*! The min value of sampling voltage range */
            public double fMinVolt;

            /*! The value of two times half_of_full_scale_range */
            public double fAmplitude;
            /// <summary>
            /// Half of fAmplitude; for plus-or-minus 10 V this is 10.
            /// </summary>
            public double fHalfOfAmp;

            /*! Voltage value for sample code per 16bit A/D count value */
            public double fCodeWidth;

            /*! The offset voltage value */
            public double fOffsetVolt;
            /// <summary>
            /// The offset expressed in codes, used with fCodeWidth for scaling.
            /// </summary>
            public double fOffsetCode;

            /*! The information of range in string format */
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 16)]
            public char[] strDesc;

            /// <summary>
            /// Polarity of the range, as one of the USB3121_AO_POLAR_* values.
            /// </summary>
            public uint nPolarity;
            /// <summary>
            /// Number of codes in the range, with signed limits that fit the Int16 binary arrays.
            /// </summary>
            public uint nCodeCount;
            public int nMaxCode;
            public int nMinCode;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved1;
            /// <summary>
            /// Reserved tail words that keep the native struct size.
            /// </summary>
            public uint nReserved2;
            public uint nReserved3;
            public uint nReserved4;
        }

        /*=============================================================
          CTR Structure Define
         =============================================================*/

        /*!
         *  \struct USB3121_CTR_PARAM
         *  \brief  Structure for Control Parameters of CTR subsystem
         */
        public struct USB3121_CTR_PARAM
        {
            /*! Count pulses edge direction */
            public uint nPulseDir;

            /*! Enable or disable counter reset while starting counting. */
            public uint bInitReset;

            /*! Enable or disable counter all clear while proces cycle is over. */
            public uint bFullReset;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved0;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved1;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved2;
        }

        /*=============================================================
          DIO Structure Define
         =============================================================*/

        /*!
         *  \struct USB3121_DIO_PARAM
         *  \brief  Structure for Control Parameters of DIO subsystem
         */
        public struct USB3121_DIO_PARAM
        {
            /*! Specifies the enable state of specified ports's corresponding line. */
            public byte bOutputEn0;
            /// <summary>
            /// One byte per line of the port, line 0 first; nonzero makes the line an output. The
            /// eight bytes fill two 32-bit words before the reserved uints.
            /// </summary>
            public byte bOutputEn1;
            public byte bOutputEn2;
            public byte bOutputEn3;
            public byte bOutputEn4;
            public byte bOutputEn5;
            public byte bOutputEn6;
            public byte bOutputEn7;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved0;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved1;

            /*! Specifies Reserved 32-bit data. */
            public uint nReserved2;
        }

        /*************************************************
         *  Common Functions
         *************************************************/

        [DllImport("USB3121.DLL")]
        public static extern IntPtr USB3121_DEV_Create(uint nDeviceIdx, bool bUsePhysIdx);
        /// <summary>
        /// Returns the number of attached modules; valid device indices are below this count.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern uint USB3121_DEV_GetCount();
        /// <summary>
        /// Writes both the logical index and the physical index of an open handle.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetCurrentIdx(IntPtr hDevice, ref uint pLgcIdx, ref uint pPhysIdx);
        /// <summary>
        /// Reports the bus speed of the open device.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_GetSpeed(IntPtr hDevice, ref uint pSpeed);
        /// <summary>
        /// Frees the handle returned by USB3121_DEV_Create; the handle must not be used afterwards.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DEV_Release(IntPtr hDevice);

        /*************************************************
         *  AI Functionss
         *************************************************/
        /*! \brief  Initialize specified AI subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_InitTask(IntPtr hDevice, ref USB3121_AI_PARAM pAIParam, IntPtr pSampEvent);

        /*! \brief  Start Ai task*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_StartTask(IntPtr hDevice);

        /// <summary>
        /// Software trigger for an AI task that is waiting for its trigger.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_SendSoftTrig(IntPtr hDevice);

        /*! \brief  Read Ai task status*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_GetStatus(IntPtr hDevice, ref USB3121_AI_STATUS pAIStatus);

        /*! \brief  Wait until aquiring all Ai samples */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_WaitUntilTaskDone(IntPtr hDevice, double fTimeout);

        /*! \brief  Read n AD samples from specified AI subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_ReadAnalog(IntPtr hDevice, double[] fAnlgArray, uint nReadSampsPerChan,
            ref uint pSampsPerChanRead, ref uint pAvailSampsPerChan, double fTimeout);

        /*! \brief  Read n AD Binary code from specified AI subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_ReadBinary(IntPtr hDevice, Int16[] nBinArray, uint nReadSampsPerChan,
            ref uint pSampsPerChanRead, ref uint pAvailSampsPerChan, double fTimeout);

        /*! \brief  Stop Ai task proces*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_StopTask(IntPtr hDevice);

        /*! \brief  Release Ai task*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_ReleaseTask(IntPtr hDevice);

        /*! \brief  Get AI Capbility Parameter After Open Device*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_GetMainInfo(IntPtr hDevice, ref USB3121_AI_MAIN_INFO pMainInfo);

        /*! \brief  Get Voltage Range informations baseed on specified sampling range*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_GetVoltRangeInfo(IntPtr hDevice, uint nChannel, uint nSampleRange, ref USB3121_AI_VOLT_RANGE_INFO pRangeInfo);

        /*! \brief  Get Ai Sampling Range Info*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_GetRateInfo(IntPtr hDevice, ref USB3121_AI_SAMP_RATE_INFO pRateInfo);

        /*! \brief  Perform conversion from Ai Binary to Volt units baseed on specified Volt Range Info and Hardware Gain Info*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_ScaleBinToVolt(ref USB3121_AI_VOLT_RANGE_INFO pRangeInfo, IntPtr pGainInfo,  
            double[] fVoltArray, Int16[] nBinArray, uint nScaleSamps, ref uint pSampsScaled);

        /*! \brief  Perform conversion from Ai Volt to Binary units baseed on specified Volt Range Info and Hardware Gain Info*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_ScaleVoltToBin(ref USB3121_AI_VOLT_RANGE_INFO pRangeInfo, IntPtr pGainInfo, 
            Int16[] nBinArray, double[] fVoltArray, uint nScaleSamps, ref uint pSampsScaled);

        /*! \brief  Check to see if parameters for AI subsystem are in defined range*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_VerifyParam(IntPtr hDevice, ref USB3121_AI_PARAM pAIParam);

        /*! \brief  Load current parameters for AI subsystem from registry*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_LoadParam(IntPtr hDevice, ref USB3121_AI_PARAM pAIParam);

        /*! \brief  Save current parameters for AI subsystem to registry*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_SaveParam(IntPtr hDevice, ref USB3121_AI_PARAM pAIParam);

        /*! \brief  Set a predefined paramters for AI subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AI_ResetParam(IntPtr hDevice, ref USB3121_AI_PARAM pAIParam);

        /*************************************************
         *  AO Functions
         *************************************************/

        /*! \brief  Initialize specified AO subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_InitTask(IntPtr hDevice, ref USB3121_AO_PARAM pAOParam, IntPtr pSampEvent);

        /*! \brief  Start AO task */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_StartTask(IntPtr hDevice);

        /// <summary>
        /// Software trigger for an AO task that is waiting for its trigger.
        /// </summary>
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_SendSoftTrig(IntPtr hDevice);

        /*! \brief  Read AO task status*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_GetStatus(IntPtr hDevice, ref USB3121_AO_STATUS pAOStatus);

        /*! \brief  Wait until sending all AO samples  */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_WaitUntilTaskDone(IntPtr hDevice, double fTimeout);

        /*! \brief  Send n D/A analog samples to specified AO subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_WriteAnalog(IntPtr hDevice, double[] fAnlgArray, uint nWriteSampsPerChan,
            ref uint pSampsPerChanWritten, ref uint pAvailSampsPerChan, double fTimeout);

        /*! \brief  Send n D/A Binary code samples to specified AO subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_WriteBinary(IntPtr hDevice, Int16[] nBinArray, uint nWriteSampsPerChan,
            ref uint pSampsPerChanWritten, ref uint pAvailSampsPerChan, double fTimeout);

        /*! \brief  Read feedback D/A analog samples from specified AO subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_ReadbackAnalog(IntPtr hDevice, double[] fAnlgArray);

        /*! \brief  Read feedback D/A Binary code samples from specified AO subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_ReadbackBinary(IntPtr hDevice, Int16[] nBinArray);

        /*! \brief  Stop AO task proces*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_StopTask(IntPtr hDevice);

        /*! \brief  Release AO task*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_ReleaseTask(IntPtr hDevice);

        /*! \brief  Get AO Capbility Parameter After Open Device*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_GetMainInfo(IntPtr hDevice, ref USB3121_AO_MAIN_INFO pMainInfo);

        /*! \brief  Get Voltage Range informations baseed on specified sampling range*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_GetVoltRangeInfo(IntPtr hDevice, uint nChannel,
            uint nSampleRange, ref USB3121_AO_VOLT_RANGE_INFO pRangeInfo);

        /*! \brief  Get AO Sampling Range Info*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_GetRateInfo(IntPtr hDevice, ref USB3121_AO_SAMP_RATE_INFO pRateInfo);

        /*! \brief  Perform conversion from AO Binary to Volt units baseed on specified Volt Range Info*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_ScaleBinToVolt(ref USB3121_AO_VOLT_RANGE_INFO pRangeInfo, 
            double[] fVoltArray, Int16[] nBinArray, uint nScaleSamps, ref uint pSampsScaled);

        /*! \brief  Perform conversion from AO Volt to Binary units baseed on specified Volt Range Info*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_ScaleVoltToBin(ref USB3121_AO_VOLT_RANGE_INFO pRangeInfo, 
            Int16[] nBinArray, double[] fVoltArray, uint nScaleSamps, ref uint pSampsScaled);

        /*! \brief  Check to see if parameters for AO subsystem are in defined range*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_VerifyParam(IntPtr hDevice, ref USB3121_AO_PARAM pAOParam);

        /*! \brief  Load current parameters for AO subsystem from registry*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_LoadParam(IntPtr hDevice, ref USB3121_AO_PARAM pAOParam);

        /*! \brief  Save current parameters for AO subsystem to registry*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_SaveParam(IntPtr hDevice, ref USB3121_AO_PARAM pAOParam);

        /*! \brief  Set a predefined paramters for AO subsystem*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_AO_ResetParam(IntPtr hDevice, ref USB3121_AO_PARAM pAOParam);

        /*************************************************
         *  Counter Functions
         *************************************************/

        /*! \brief  Initialize counter*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_CTR_InitTask(IntPtr hDevice, uint nChannel, ref USB3121_CTR_PARAM pCTRParam);

        /*! \brief  Start counter proces*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_CTR_StartTask(IntPtr hDevice, uint nChannel);

        /*! \brief  Read the value from counter register */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_CTR_ReadCounter(IntPtr hDevice, uint nChannel, ref uint pCountVal);

        /*! \brief  Stop counter proces */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_CTR_StopTask(IntPtr hDevice, uint nChannel);

        /*! \brief  Release counter */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_CTR_ReleaseTask(IntPtr hDevice, uint nChannel);

        /*************************************************
         *  DIO Functions
         *************************************************/

        /*! \brief  Initialize DIO port*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_InitTask(IntPtr hDevice, uint nPort, ref USB3121_DIO_PARAM pDIOParam);

        /*! \brief  Get direction of all lines inside the specified port*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_GetParam(IntPtr hDevice, uint nPort, ref USB3121_DIO_PARAM pDIOParam);

        /*! \brief  Read current status of specified DIO port*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_ReadPort(IntPtr hDevice, uint nPort, ref uint pPortData);

        /*! \brief  Write data to specified DIO port*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_WritePort(IntPtr hDevice, uint nPort, uint nPortData);

        /*! \brief  Read current status of specified DIO port  of lines */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_ReadLines(IntPtr hDevice, uint nPort, uint[] bLineDataArray);

        /*! \brief  Write data  to specified DIO port  of lines*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_WriteLines(IntPtr hDevice, uint nPort, uint[] bLineDataArray);

        /*! \brief  Read current status of specified DIO lines*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_ReadLine(IntPtr hDevice, uint nPort, uint nLine, ref uint bLineData);

        /*! \brief  Write data  to specified DIO port lines*/
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_WriteLine(IntPtr hDevice, uint nPort, uint nLine, uint bLineData);

        /*! \brief  Release DIO port */
        [DllImport("USB3121.DLL")]
        public static extern bool USB3121_DIO_ReleaseTask(IntPtr hDevice, uint nPort);
    }
}
