/*
 * Builds every signal, data structure, timer callback and event binding the screen module uses, in
 * one pass that runs before any input can fire. Each digital, analog and serial signal is created
 * with its own index and then added to the list for its kind under that same index, so the list
 * key and the signal's index always agree. Signal arrays are one-based InOutArray objects filled
 * from zero-based loops, so loop counter i lands in slot i+1 with index base+i. Push and change
 * handlers are attached only after all signals and wait callbacks exist. The NVRAM object is
 * populated and published last.
 */
using Crestron;
using Crestron.Logos.SplusLibrary;
using Crestron.Logos.SplusObjects;
using libEvnenix;
using UserModule_MIDRA_AUX_V1_0;

namespace UserModule_MIDRA_SCREEN_V1_0
{
    public partial class UserModuleClass_MIDRA_SCREEN_V1_0 : SplusObject
    {
        /// <summary>
        /// Order matters throughout this method. Every handler registration near the end indexes
        /// into arrays created earlier. Moving a registration above the creation of its array would
        /// reach into a null reference instead of a signal.
        /// </summary>
        public override void LogosSplusInitialize()
        {
            // The NVRAM object is created first, but it is populated and assigned to NVRAM only at
            // the very end, after every other member exists.
            _SplusNVRAM = new SplusNVRAM(this);
            // Both position strings use ASCII encoding and declare a capacity of 12 characters, so
            // any text stored in them is bounded by that size.
            PREVIEWPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
            PROGRAMPOSITION  = new CrestronString( Crestron.Logos.SplusObjects.CrestronStringEncoding.eEncodingASCII, 12, this );
            // FOREGROUND is a single STPOSDIM owned by this object. It is populated with false,
            // like every element of POSDIMLIST below.
            FOREGROUND = new STPOSDIM(this, true);
            FOREGROUND.PopulateCustomAttributeList( false );
            // POSDIMLIST is a plain zero-based C# array of nine entries, indexed 0 to 8. This
            // differs from the one-based InOutArray signal arrays that follow, so the two kinds
            // must not be indexed the same way.
            POSDIMLIST = new STPOSDIM[ 9 ];
            for( uint i = 0; i < 9; i++ )
            {
                // Each entry gets its own STPOSDIM instance, and the loop fills all nine slots.
                // Sharing one instance would make every entry alias the same data.
                POSDIMLIST [i] = new STPOSDIM(this, true);
                POSDIMLIST[i].PopulateCustomAttributeList( false );
            }
            // Single digital inputs take indices 0 to 3. The number passed to the constructor is
            // reused as the key in m_DigitalInputList.
            REFRESHINFOS = new Crestron.Logos.SplusObjects.DigitalInput( REFRESHINFOS__DigitalInput__, this );
            m_DigitalInputList.Add( REFRESHINFOS__DigitalInput__, REFRESHINFOS );
            
            TAKE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TAKE_CMD__DigitalInput__, TAKE_CMD );
            
            CUT_CMD = new Crestron.Logos.SplusObjects.DigitalInput( CUT_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( CUT_CMD__DigitalInput__, CUT_CMD );
            
            TAKE_ENABLETOGGLEMODE_CMD = new Crestron.Logos.SplusObjects.DigitalInput( TAKE_ENABLETOGGLEMODE_CMD__DigitalInput__, this );
            m_DigitalInputList.Add( TAKE_ENABLETOGGLEMODE_CMD__DigitalInput__, TAKE_ENABLETOGGLEMODE_CMD );
            
            // Array members use the three-argument constructor: the member's own index, then the
            // array's first index, then the owner. For example, i = 2 puts a signal with index 6
            // and base 4 into slot 3.
            ENABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                // The slot is i+1 because InOutArray is addressed from 1. This loop never assigns
                // slot 0, so valid slots run from 1 to 8.
                ENABLEPREVBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLEPREVBORDER_CMD__DigitalInput__ + i, ENABLEPREVBORDER_CMD[i+1] );
            }
            
            // The disable-preview-border block follows the enable block directly: indices 12 to 19
            // with base 12. The two blocks are contiguous and do not overlap.
            DISABLEPREVBORDER_CMD = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                DISABLEPREVBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( DISABLEPREVBORDER_CMD__DigitalInput__ + i, DISABLEPREVBORDER_CMD[i+1] );
            }
            
            // Each array's named constant supplies the member index offset, the base and the list
            // key, so all three stay consistent if it changes.
            ENABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                ENABLEPROGBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( ENABLEPROGBORDER_CMD__DigitalInput__ + i, ENABLEPROGBORDER_CMD[i+1] );
            }
            
            // The disable-program-border inputs use their own base constant the same way. Member i
            // gets index base+i in slot i+1.
            DISABLEPROGBORDER_CMD = new InOutArray<DigitalInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                DISABLEPROGBORDER_CMD[i+1] = new Crestron.Logos.SplusObjects.DigitalInput( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD__DigitalInput__, this );
                m_DigitalInputList.Add( DISABLEPROGBORDER_CMD__DigitalInput__ + i, DISABLEPROGBORDER_CMD[i+1] );
            }
            
            // Outputs are numbered in their own list starting from 0. Digital output 0 and digital
            // input 0 are therefore distinct signals in separate lists.
            BUSY = new Crestron.Logos.SplusObjects.DigitalOutput( BUSY__DigitalOutput__, this );
            m_DigitalOutputList.Add( BUSY__DigitalOutput__, BUSY );
            
            TAKE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TAKE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( TAKE_FB__DigitalOutput__, TAKE_FB );
            
            IS_AVAILABLE_FB = new Crestron.Logos.SplusObjects.DigitalOutput( IS_AVAILABLE_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( IS_AVAILABLE_FB__DigitalOutput__, IS_AVAILABLE_FB );
            
            TAKE_TOGGLEMODEENABLED_FB = new Crestron.Logos.SplusObjects.DigitalOutput( TAKE_TOGGLEMODEENABLED_FB__DigitalOutput__, this );
            m_DigitalOutputList.Add( TAKE_TOGGLEMODEENABLED_FB__DigitalOutput__, TAKE_TOGGLEMODEENABLED_FB );
            
            // Preview-border feedback uses output indices 4 to 11, the same numbers as the
            // enable-preview-border inputs but in the output list. Output members take only an
            // index and an owner, with no base argument.
            PREVBORDERENABLED_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PREVBORDERENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PREVBORDERENABLED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PREVBORDERENABLED_FB__DigitalOutput__ + i, PREVBORDERENABLED_FB[i+1] );
            }
            
            // Program-border feedback occupies outputs 12 to 19. For example, i = 0 yields slot 1
            // with index 12, and i = 7 yields slot 8 with index 19.
            PROGBORDERENABLED_FB = new InOutArray<DigitalOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PROGBORDERENABLED_FB[i+1] = new Crestron.Logos.SplusObjects.DigitalOutput( PROGBORDERENABLED_FB__DigitalOutput__ + i, this );
                m_DigitalOutputList.Add( PROGBORDERENABLED_FB__DigitalOutput__ + i, PROGBORDERENABLED_FB[i+1] );
            }
            
            // Single analog inputs hold indices 0 to 10 in m_AnalogInputList. The order is preview
            // background, preview foreground source, top and left, then the same four for program,
            // then the three audio inputs.
            PRVBGSOURCE_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRVBGSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVBGSOURCE_CMD__AnalogSerialInput__, PRVBGSOURCE_CMD );
            
            PRVFGSOURCE_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRVFGSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVFGSOURCE_CMD__AnalogSerialInput__, PRVFGSOURCE_CMD );
            
            PRVFGTOP_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRVFGTOP_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVFGTOP_CMD__AnalogSerialInput__, PRVFGTOP_CMD );
            
            PRVFGLEFT_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRVFGLEFT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRVFGLEFT_CMD__AnalogSerialInput__, PRVFGLEFT_CMD );
            
            PRGBGSOURCE_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRGBGSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGBGSOURCE_CMD__AnalogSerialInput__, PRGBGSOURCE_CMD );
            
            PRGFGSOURCE_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRGFGSOURCE_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGFGSOURCE_CMD__AnalogSerialInput__, PRGFGSOURCE_CMD );
            
            PRGFGTOP_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRGFGTOP_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGFGTOP_CMD__AnalogSerialInput__, PRGFGTOP_CMD );
            
            PRGFGLEFT_CMD = new Crestron.Logos.SplusObjects.AnalogInput( PRGFGLEFT_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( PRGFGLEFT_CMD__AnalogSerialInput__, PRGFGLEFT_CMD );
            
            AUDIO_CMD = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUDIO_CMD__AnalogSerialInput__, AUDIO_CMD );
            
            AUDIO_PREVIEW_CMD = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_PREVIEW_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUDIO_PREVIEW_CMD__AnalogSerialInput__, AUDIO_PREVIEW_CMD );
            
            AUDIO_PROGRAM_CMD = new Crestron.Logos.SplusObjects.AnalogInput( AUDIO_PROGRAM_CMD__AnalogSerialInput__, this );
            m_AnalogInputList.Add( AUDIO_PROGRAM_CMD__AnalogSerialInput__, AUDIO_PROGRAM_CMD );
            
            // Preview layer sources begin right after the single analog inputs, at 11. For
            // example, i = 7 gives slot 8 and index 18, and the base argument stays 11 for every
            // member.
            PRVSOURCE_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVSOURCE_CMD__AnalogSerialInput__ + i, PRVSOURCE_CMD[i+1] );
            }
            
            // Each later array starts at its own named constant, which also serves as its base.
            // Its eight members take indices from base through base+7.
            PRVWIDTH_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVWIDTH_CMD__AnalogSerialInput__ + i, PRVWIDTH_CMD[i+1] );
            }
            
            PRVHEIGHT_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVHEIGHT_CMD__AnalogSerialInput__ + i, PRVHEIGHT_CMD[i+1] );
            }
            
            PRVTOP_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVTOP_CMD__AnalogSerialInput__ + i, PRVTOP_CMD[i+1] );
            }
            
            PRVLEFT_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRVLEFT_CMD__AnalogSerialInput__ + i, PRVLEFT_CMD[i+1] );
            }
            
            // Program layer arrays repeat the preview pattern with their own constants: source,
            // width, height, top and left, eight members each.
            PRGSOURCE_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGSOURCE_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGSOURCE_CMD__AnalogSerialInput__ + i, PRGSOURCE_CMD[i+1] );
            }
            
            PRGWIDTH_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGWIDTH_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGWIDTH_CMD__AnalogSerialInput__ + i, PRGWIDTH_CMD[i+1] );
            }
            
            PRGHEIGHT_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGHEIGHT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGHEIGHT_CMD__AnalogSerialInput__ + i, PRGHEIGHT_CMD[i+1] );
            }
            
            PRGTOP_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGTOP_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGTOP_CMD__AnalogSerialInput__ + i, PRGTOP_CMD[i+1] );
            }
            
            PRGLEFT_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGLEFT_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( PRGLEFT_CMD__AnalogSerialInput__ + i, PRGLEFT_CMD[i+1] );
            }
            
            // The foreground-image array holds only four members, half the size of the per-layer
            // arrays around it. Its slots run from 1 to 4, and the loop bound of 4 matches that
            // size.
            IMG_FOREGROUND_CMD = new InOutArray<AnalogInput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                IMG_FOREGROUND_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( IMG_FOREGROUND_CMD__AnalogSerialInput__ + i, IMG_FOREGROUND_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( IMG_FOREGROUND_CMD__AnalogSerialInput__ + i, IMG_FOREGROUND_CMD[i+1] );
            }
            
            // The background-image array returns to eight members, slots 1 to 8.
            IMG_BACKGROUND_CMD = new InOutArray<AnalogInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                IMG_BACKGROUND_CMD[i+1] = new Crestron.Logos.SplusObjects.AnalogInput( IMG_BACKGROUND_CMD__AnalogSerialInput__ + i, IMG_BACKGROUND_CMD__AnalogSerialInput__, this );
                m_AnalogInputList.Add( IMG_BACKGROUND_CMD__AnalogSerialInput__ + i, IMG_BACKGROUND_CMD[i+1] );
            }
            
            // Analog feedback outputs take indices 0 to 17 in m_AnalogOutputList.
            SCREENWIDTH_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENWIDTH_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCREENWIDTH_FB__AnalogSerialOutput__, SCREENWIDTH_FB );
            
            SCREENHEIGHT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( SCREENHEIGHT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( SCREENHEIGHT_FB__AnalogSerialOutput__, SCREENHEIGHT_FB );
            
            LAYERCOUNT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( LAYERCOUNT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( LAYERCOUNT_FB__AnalogSerialOutput__, LAYERCOUNT_FB );
            
            PRVBGSOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVBGSOURCE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRVBGSOURCE_FB__AnalogSerialOutput__, PRVBGSOURCE_FB );
            
            PRGBGSOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGBGSOURCE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRGBGSOURCE_FB__AnalogSerialOutput__, PRGBGSOURCE_FB );
            
            PRVFGSOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVFGSOURCE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRVFGSOURCE_FB__AnalogSerialOutput__, PRVFGSOURCE_FB );
            
            PRGFGSOURCE_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGFGSOURCE_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRGFGSOURCE_FB__AnalogSerialOutput__, PRGFGSOURCE_FB );
            
            PRVFGTOP_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVFGTOP_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRVFGTOP_FB__AnalogSerialOutput__, PRVFGTOP_FB );
            
            PRGFGTOP_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGFGTOP_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRGFGTOP_FB__AnalogSerialOutput__, PRGFGTOP_FB );
            
            PRVFGLEFT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVFGLEFT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRVFGLEFT_FB__AnalogSerialOutput__, PRVFGLEFT_FB );
            
            PRGFGLEFT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGFGLEFT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRGFGLEFT_FB__AnalogSerialOutput__, PRGFGLEFT_FB );
            
            PRVFGWIDTH_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVFGWIDTH_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRVFGWIDTH_FB__AnalogSerialOutput__, PRVFGWIDTH_FB );
            
            PRGFGWIDTH_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGFGWIDTH_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRGFGWIDTH_FB__AnalogSerialOutput__, PRGFGWIDTH_FB );
            
            // Foreground height and the three audio feedback outputs are single signals whose
            // index is a constant. Each one is used as both the constructor index and the list
            // key.
            PRVFGHEIGHT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRVFGHEIGHT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRVFGHEIGHT_FB__AnalogSerialOutput__, PRVFGHEIGHT_FB );
            
            PRGFGHEIGHT_FB = new Crestron.Logos.SplusObjects.AnalogOutput( PRGFGHEIGHT_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( PRGFGHEIGHT_FB__AnalogSerialOutput__, PRGFGHEIGHT_FB );
            
            AUDIO_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( AUDIO_FB__AnalogSerialOutput__, AUDIO_FB );
            
            AUDIO_PREVIEW_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_PREVIEW_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( AUDIO_PREVIEW_FB__AnalogSerialOutput__, AUDIO_PREVIEW_FB );
            
            AUDIO_PROGRAM_FB = new Crestron.Logos.SplusObjects.AnalogOutput( AUDIO_PROGRAM_FB__AnalogSerialOutput__, this );
            m_AnalogOutputList.Add( AUDIO_PROGRAM_FB__AnalogSerialOutput__, AUDIO_PROGRAM_FB );
            
            // Each feedback array has the same size as its command array: eight members, or four
            // for foreground images. Every command slot therefore has a feedback slot with the
            // same number.
            PRVSOURCE_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVSOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVSOURCE_FB__AnalogSerialOutput__ + i, PRVSOURCE_FB[i+1] );
            }
            
            PRVWIDTH_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVWIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVWIDTH_FB__AnalogSerialOutput__ + i, PRVWIDTH_FB[i+1] );
            }
            
            PRVHEIGHT_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVHEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVHEIGHT_FB__AnalogSerialOutput__ + i, PRVHEIGHT_FB[i+1] );
            }
            
            PRVTOP_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVTOP_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVTOP_FB__AnalogSerialOutput__ + i, PRVTOP_FB[i+1] );
            }
            
            PRVLEFT_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRVLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRVLEFT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRVLEFT_FB__AnalogSerialOutput__ + i, PRVLEFT_FB[i+1] );
            }
            
            PRGSOURCE_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGSOURCE_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGSOURCE_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGSOURCE_FB__AnalogSerialOutput__ + i, PRGSOURCE_FB[i+1] );
            }
            
            PRGWIDTH_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGWIDTH_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGWIDTH_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGWIDTH_FB__AnalogSerialOutput__ + i, PRGWIDTH_FB[i+1] );
            }
            
            PRGHEIGHT_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGHEIGHT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGHEIGHT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGHEIGHT_FB__AnalogSerialOutput__ + i, PRGHEIGHT_FB[i+1] );
            }
            
            PRGTOP_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGTOP_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGTOP_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGTOP_FB__AnalogSerialOutput__ + i, PRGTOP_FB[i+1] );
            }
            
            PRGLEFT_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                PRGLEFT_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( PRGLEFT_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( PRGLEFT_FB__AnalogSerialOutput__ + i, PRGLEFT_FB[i+1] );
            }
            
            // Foreground-image feedback has four members, matching IMG_FOREGROUND_CMD. Slot
            // numbers from 5 upward do not exist here.
            IMG_FOREGROUND_FB = new InOutArray<AnalogOutput>( 4, this );
            for( uint i = 0; i < 4; i++ )
            {
                IMG_FOREGROUND_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMG_FOREGROUND_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( IMG_FOREGROUND_FB__AnalogSerialOutput__ + i, IMG_FOREGROUND_FB[i+1] );
            }
            
            IMG_BACKGROUND_FB = new InOutArray<AnalogOutput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                IMG_BACKGROUND_FB[i+1] = new Crestron.Logos.SplusObjects.AnalogOutput( IMG_BACKGROUND_FB__AnalogSerialOutput__ + i, this );
                m_AnalogOutputList.Add( IMG_BACKGROUND_FB__AnalogSerialOutput__ + i, IMG_BACKGROUND_FB[i+1] );
            }
            
            // Border-colour inputs are serial, and each member accepts at most 32 characters. They
            // are registered in m_StringInputList, which is separate from the analog list even
            // though the index constant shares the analog/serial naming.
            BORDERCOLOR_CMD = new InOutArray<StringInput>( 8, this );
            for( uint i = 0; i < 8; i++ )
            {
                BORDERCOLOR_CMD[i+1] = new Crestron.Logos.SplusObjects.StringInput( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD__AnalogSerialInput__, 32, this );
                m_StringInputList.Add( BORDERCOLOR_CMD__AnalogSerialInput__ + i, BORDERCOLOR_CMD[i+1] );
            }
            
            // The label and error outputs are one-member arrays, so the only valid slot is 1. The
            // loop runs exactly once.
            SCREENLABEL_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                SCREENLABEL_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( SCREENLABEL_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( SCREENLABEL_TXT__AnalogSerialOutput__ + i, SCREENLABEL_TXT[i+1] );
            }
            
            ERROR_TXT = new InOutArray<StringOutput>( 1, this );
            for( uint i = 0; i < 1; i++ )
            {
                ERROR_TXT[i+1] = new Crestron.Logos.SplusObjects.StringOutput( ERROR_TXT__AnalogSerialOutput__ + i, this );
                m_StringOutputList.Add( ERROR_TXT__AnalogSerialOutput__ + i, ERROR_TXT[i+1] );
            }
            
            // SCREENNAME is a string parameter registered under key 10 in m_ParameterList, whose
            // numbering is independent of the signal lists.
            SCREENNAME = new Crestron.Logos.SplusObjects.StringParameter( SCREENNAME__Parameter__, this );
            m_ParameterList.Add( SCREENNAME__Parameter__, SCREENNAME );
            
            
            // Each wait callback wraps its function in a WaitFunction. All three are created
            // before any input handler is attached, so they already exist when the first event is
            // dispatched.
            LAYER_COUNT_TIMER_Callback = new WaitFunction( LAYER_COUNT_TIMER_CallbackFn );
            __SPLS_TMPVAR__WAITLABEL_5___Callback = new WaitFunction( __SPLS_TMPVAR__WAITLABEL_5___CallbackFn );
            CHECK_LAYER_POS_TIMER_Callback = new WaitFunction( CHECK_LAYER_POS_TIMER_CallbackFn );
            
            // Handlers on the single digital inputs are added to OnDigitalPush, so they respond to
            // pushes and not to releases.
            REFRESHINFOS.OnDigitalPush.Add( new InputChangeHandlerWrapper( REFRESHINFOS_OnPush_0, false ) );
            
            TAKE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_CMD_OnPush_1, false ) );
            
            CUT_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( CUT_CMD_OnPush_2, false ) );
            
            TAKE_ENABLETOGGLEMODE_CMD.OnDigitalPush.Add( new InputChangeHandlerWrapper( TAKE_ENABLETOGGLEMODE_CMD_OnPush_3, false ) );
            
            // All eight members of an array share one handler method, and each member gets its own
            // wrapper instance. One handler therefore serves every slot and must tell the members
            // apart from the event it receives.
            for( uint i = 0; i < 8; i++ )
                PRVSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVSOURCE_CMD_OnChange_4, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRGSOURCE_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGSOURCE_CMD_OnChange_5, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRVWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVWIDTH_CMD_OnChange_6, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRGWIDTH_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGWIDTH_CMD_OnChange_7, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRVHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVHEIGHT_CMD_OnChange_8, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRGHEIGHT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGHEIGHT_CMD_OnChange_9, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRVTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVTOP_CMD_OnChange_10, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRGTOP_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGTOP_CMD_OnChange_11, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRVLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVLEFT_CMD_OnChange_12, false ) );
            
            for( uint i = 0; i < 8; i++ )
                PRGLEFT_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGLEFT_CMD_OnChange_13, false ) );
            
            // Each single analog input gets its own dedicated handler, unlike the shared per-array
            // handlers above.
            PRVBGSOURCE_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVBGSOURCE_CMD_OnChange_14, false ) );
            
            PRGBGSOURCE_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGBGSOURCE_CMD_OnChange_15, false ) );
            
            PRVFGSOURCE_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVFGSOURCE_CMD_OnChange_16, false ) );
            
            PRGFGSOURCE_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGFGSOURCE_CMD_OnChange_17, false ) );
            
            PRVFGTOP_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVFGTOP_CMD_OnChange_18, false ) );
            
            PRGFGTOP_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGFGTOP_CMD_OnChange_19, false ) );
            
            PRVFGLEFT_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRVFGLEFT_CMD_OnChange_20, false ) );
            
            PRGFGLEFT_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( PRGFGLEFT_CMD_OnChange_21, false ) );
            
            AUDIO_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIO_CMD_OnChange_22, false ) );
            
            AUDIO_PREVIEW_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIO_PREVIEW_CMD_OnChange_23, false ) );
            
            AUDIO_PROGRAM_CMD.OnAnalogChange.Add( new InputChangeHandlerWrapper( AUDIO_PROGRAM_CMD_OnChange_24, false ) );
            
            // The enable and disable border arrays, for both preview and program, bind their
            // shared handlers to push events in the same per-member pattern.
            for( uint i = 0; i < 8; i++ )
                ENABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPREVBORDER_CMD_OnPush_25, false ) );
            
            for( uint i = 0; i < 8; i++ )
                DISABLEPREVBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPREVBORDER_CMD_OnPush_26, false ) );
            
            for( uint i = 0; i < 8; i++ )
                ENABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( ENABLEPROGBORDER_CMD_OnPush_27, false ) );
            
            for( uint i = 0; i < 8; i++ )
                DISABLEPROGBORDER_CMD[i+1].OnDigitalPush.Add( new InputChangeHandlerWrapper( DISABLEPROGBORDER_CMD_OnPush_28, false ) );
            
            // Border-colour members are bound through OnSerialChange, the string counterpart of
            // OnAnalogChange used for the numeric arrays.
            for( uint i = 0; i < 8; i++ )
                BORDERCOLOR_CMD[i+1].OnSerialChange.Add( new InputChangeHandlerWrapper( BORDERCOLOR_CMD_OnChange_29, false ) );
            
            // This loop stops at 4 because IMG_FOREGROUND_CMD has only four slots. An eight-member
            // loop here would index past its last slot.
            for( uint i = 0; i < 4; i++ )
                IMG_FOREGROUND_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( IMG_FOREGROUND_CMD_OnChange_30, false ) );
            
            for( uint i = 0; i < 8; i++ )
                IMG_BACKGROUND_CMD[i+1].OnAnalogChange.Add( new InputChangeHandlerWrapper( IMG_BACKGROUND_CMD_OnChange_31, false ) );
            
            // NVRAM is populated with true, whereas the structures above pass false. It runs only
            // after every signal, callback and handler is in place.
            _SplusNVRAM.PopulateCustomAttributeList( true );
            
            // NVRAM and _SplusNVRAM now refer to the same object.
            NVRAM = _SplusNVRAM;
            
        }
        
        
    }
    
}
