/*
 * A small text console read on Enter: each line is echoed with a leading # and matched against
 * fixed commands for the current layer. Entering the folder asks for a password, and the next line
 * is checked against two accepted spellings. A match moves layer from 0 to 1, and nothing here
 * sets it back.
 */
using UnityEngine;
using UnityEngine.UI;

public class Computer : MonoBehaviour
{
    public InputField InputFi;
    public InputField Output;
    public Text ConsoleOutput;
    private int layer;
    private bool EnterPassword;
    // Start is called before the first frame update
    void Start()
    {
        EnterPassword = false;
        layer = 0;
    }

    // Update is called once per frame
    void Update()
    {
        if (Input.GetKeyDown(KeyCode.Return))
        {
            // Password mode takes exactly one line, right or wrong. It returns before the echo, so
            // the entry is never printed after #.
            if (EnterPassword)
            {
                if (InputFi.text == "OMENDIVINATION" || InputFi.text == "OMEN DIVINATION")
                {
                    Output.text += "\nCorrect";
                    layer = 1;
                }
                else
                    Output.text += "\nINVALID PASSWORD";
                InputFi.text = string.Empty;
                EnterPassword = false;
                return;
            }
            
            Output.text += "\n#" + InputFi.text;
            // layer 0 cannot reach this block in the same key press, since layer only changes in
            // password mode.
            if(layer == 1)
            {
                if (InputFi.text == "ls")
                {
                        Output.text += "\nTo Do Later";
                }
            }
            if(layer == 0)
            {
                if (InputFi.text == "ls")
                {

                    Output.text += "\nReadMe.txt\nNew Folder";
                }
                if(InputFi.text == "cd New Folder")
                {
                    Output.text += "\nEnter Password: ";
                    EnterPassword = true;
                }
                if(InputFi.text == "cat ReadMe.txt")
                {
                    Output.text += "\nVEhhbmsgeW91IGZvciBwdXJjaGFzaW5nIHRoZSByb29tIGR1bmdFb24gbW9kZWwgc3gxMjEuIFBsZUFTZSBTZWUgYXR0YWNoZWQgbWFudWFsIGZvciBzZXR1cCBwZGYuIFdhcm5pbmc6IGxPY2tpbmcgdXAgeW91UiBjaGlsRCBJUyBub3QgcmVjT21NRU5lRCBhcyBJdCBtYXkgcmVzdWx0IGluIFZvaWRJTmcgdGhlIHdBcnJhblR5LiBzSWduZWQgcHJPZHVjdCB0ZXN0aU5nLg==";
                }
            }

            // Clear and refocus the field so the next command can be typed without clicking.
            InputFi.text = string.Empty;
            InputFi.Select();
            InputFi.ActivateInputField();
            Output.MoveTextEnd(false);
        }
    }



}
