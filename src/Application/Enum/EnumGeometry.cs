/*
 * Defines shared geometry vocabulary: string tags for graphics and box groups, plus nested enums
 * for drawing type, resize handles and directions, placement, shape, movement, brush colour and
 * arithmetic mode. The file contains no logic, so the stored values are what callers compare
 * against. Most tag strings equal their field names, but G_NULL, the eight Package fields and the
 * six _S fields do not. Code that matches by string must use the stored value, not the field name.
 */
using System;

namespace RalbeRex.Application.Enum
{
    public class EnumGeometry
    {
        /// <summary>
        /// Members take implicit values 0 through 8 in declared order, so inserting or reordering
        /// one renumbers every member after it wherever the numeric value is stored or compared.
        /// </summary>
        public enum GraphicType
        {
            DISPLAY_VERTICES, DISPLAY_ARROW, DISPLAY_BOX, DISPLAY_BLOB, DISPLAY_LINE, DISPLAY_STRING, DISPLAY_IMAGE, DISPLAY_DOTTEDLINE, DISPLAY_POINT
        }
                    
        /// <summary>
        /// The tags are static but neither const nor readonly, so they can be reassigned at run
        /// time and cannot be used as switch case labels or attribute arguments. G_NULL holds
        /// "NONE" rather than an empty string or null.
        /// </summary>
        public static string G_NULL = "NONE";  
                      
        public static string G_Locator_Search_Size = "G_Locator_Search_Size";   
                          
        public static string G_Locator_Body_Size = "G_Locator_Body_Size";  
              
        public static string G_Locator_Offset_Box = "G_Locator_Offset_Box"; 
         
        public static string G_MultiJoint_General_Tag = "G_MultiJoint_General_Tag";


        /// <summary>
        /// These values carry a "G_Package_" prefix that the field names lack, so G_Pad1_Boxes does
        /// not equal the string "G_Pad1_Boxes"; that string is the value of G_Pad1_Boxes_S further
        /// down.
        /// </summary>
        public static string G_Pad1_Boxes = "G_Package_Pad1_Boxes"; 
           
        public static string G_Pad2_Boxes = "G_Package_Pad2_Boxes";
        
        public static string G_Lead1_Boxes = "G_Package_Lead1_Boxes";     
          
        public static string G_Lead2_Boxes = "G_Package_Lead2_Boxes";    
           
        public static string G_Joint1_Boxes = "G_Package_Joint1_Boxes";      
          
        public static string G_Joint2_Boxes = "G_Package_Joint2_Boxes";   
            
        public static string G_Bridge1_Boxes = "G_Package_Bridge1_Boxes";        
         
        public static string G_Bridge2_Boxes = "G_Package_Bridge2_Boxes"; 
          
        public static string G_Polarity_Green_Boxes = "G_Polarity_Green_Boxes";      
          
        public static string G_Polarity_Red_Boxes = "G_Polarity_Red_Boxes";         
         
        public static string G_Polarity_Red2_Boxes = "G_Polarity_Red2_Boxes";      
       
        public static string G_Polarity_Mark_Boxes = "G_Polarity_Mark_Boxes";    
           
        public static string G_OCV_Custom_Box = "G_OCV_Custom_Box";  
            
        public static string G_OCR_Custom_Box = "G_OCR_Custom_Box";         

        
        public static string G_Classic_Joint_Box = "G_Classic_Joint_Box";   
                  
        public static string G_SF_General_Tag = "G_SF_General_Tag";  
               
        public static string G_SF_Toe_Size = "G_SF_Toe_Size";
          
        public static string G_SF_Side_Size = "G_SF_Side_Size";
       
        public static string G_Locator_Row_Spacing_Size = "G_Locator_Row_Spacing_Size";


         
        /// <summary>
        /// The _S fields hold the shorter strings. G_Locator_Bridge1_Boxes_S is "G_Bridge1_Boxes",
        /// which is the name, not the value, of G_Bridge1_Boxes above, so the paired fields never
        /// compare equal.
        /// </summary>
        public static string G_Locator_Lead1_Boxes_S = "G_Locator_Lead1_Boxes";  
         
        public static string G_Locator_Lead2_Boxes_S = "G_Locator_Lead2_Boxes";

        public static string G_Locator_Bridge1_Boxes_S = "G_Bridge1_Boxes";   

        public static string G_Locator_Bridge2_Boxes_S = "G_Bridge2_Boxes";

        public static string G_Presence_Green1_Boxes = "G_Presence_Green1_Boxes";
        
        public static string G_Presence_Green2_Boxes = "G_Presence_Green2_Boxes";

        public static string G_Pad1_Boxes_S = "G_Pad1_Boxes";       
         
        public static string G_Pad2_Boxes_S = "G_Pad2_Boxes";
       
        public static string G_Joint_Tips1_Boxes = "G_Joint_Tips1_Boxes";
                
        public static string G_Joint_Tips2_Boxes = "G_Joint_Tips2_Boxes";



        public static string G_3D_Primary_Box = "G_3D_Primary_Box";    
          
        public static string G_3D_Box_2 = "G_3D_Box_2";   
           
        public static string G_3D_Multi_Boxes = "G_3D_Multi_Boxes";  
            
        public static string G_3D_Height_Coverage = "G_3D_Height_Coverage";


        public static string G_Box_Region = "G_Box_Region";   
         
        public static string G_Body_2D_PBox = "G_Body_2D_PBox";   
            
        public static string G_Body_2D_CBox = "G_Body_2D_CBox";  
            
        public static string G_Body_2D_YBox = "G_Body_2D_YBox";
        
        public static string G_Body_2D_GBox = "G_Body_2D_GBox";
        


        public static string G_EL_Body_Size = "G_EL_Body_Size";  
         
        public static string G_EL_Terminal_Box_Size = "G_EL_Terminal_Box_Size";   
          
        public static string G_EL_Primary_Ruler1 = "G_EL_Primary_Ruler1";   
          
        public static string G_EL_Primary_Ruler2 = "G_EL_Primary_Ruler2";  
           
        public static string G_EL_Secondary_Ruler1 = "G_EL_Secondary_Ruler1";  
            
        public static string G_EL_Secondary_Ruler2 = "G_EL_Secondary_Ruler2";


        public static string G_THT_Locator = "G_THT_Locator";    
          
        public static string G_THT_Pin = "G_THT_Pin";   
           
        public static string G_THT_Hole = "G_THT_Hole";  
            
        public static string G_THT_Outer = "G_THT_Outer";
       
        public static string G_THT_Bridge = "G_THT_Bridge";
       
        public static string G_THT_Mask = "G_THT_Mask";   
          
        public static string G_Foreign_Box = "G_Foreign_Box";



        public static string G_Pad_Boxes = "G_Pad_Boxes";

        /// <summary>
        /// None is the last member (value 4), so a default-initialized ResizeNode is Horizontal,
        /// not None.
        /// </summary>
        public enum ResizeNode
        {
            Horizontal, Vertical, DiagonalLeft, DiagonalRight, None
        }
        /// <summary>
        /// Lists the four edge midpoints, then the four corners, then ALL and NONE. As with
        /// ResizeNode, the default value 0 is TOP_MIDDLE_X rather than NONE.
        /// </summary>
        public enum NodeDirection
        {
            TOP_MIDDLE_X, BOTTOM_MIDDLE_X, LEFT_MIDDLE_Y, RIGHT_MIDDLE_Y
            , TOP_LEFT, TOP_RIGHT, BOTTOM_LEFT, BOTTOM_RIGHT, ALL, NONE
        }
        public enum ResizeDirection
        {
            None, //unknown
            OneSided,  //static
            TwoSided //dynamic
        }

        public enum PlacementDirection
        {
            Normal, Inverse, Inverse_With_Offset, Centroid, Centroid_With_Offset,Inverse_X,Inverse_Y
        }

        /// <summary>
        /// None comes first here, so a default ResizeMode is None; the same holds for MoveDirection
        /// below.
        /// </summary>
        public enum ResizeMode
        {
            None, Flexible, SyncAmongDimensions
        }

        public enum Shape
        {
            Rectangle,
            Circle,
            Eclipse
        }

        public enum MoveDirection
        {
            None,
            HorizontalOnly,
            VerticalOnly,
            ResizeOnly,
            All
        }

        public enum PlaneDirection
        {
            North,East,South,West
        }

        public enum AlgorithmDrawing
        {
            SearchArea, Body, Lead, PolarityGreen,PolarityRed            
        }

        /// <summary>
        /// Each colour is followed by its dotted variant, so solid members sit at the even values
        /// 0, 2, 4 and 6, and each dotted one has the odd value after its solid colour.
        /// </summary>
        public enum BrushColor
        {
            Green, Green_Dotted, Blue, Blue_Dotted, Red, Red_Dotted, Yellow, Yellow_Dotted
        }

        public enum MathMode
        {
            Add, Minus, Multiply, Divide
        }
    }
}
