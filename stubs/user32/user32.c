/* Stands in for Windows' user32.dll PostMessage under Mono: libuser32.so beside VelnoLin.exe
   hands the message to Mono's own System.Windows.Forms.XplatUI.PostMessage, so it reaches
   the window's WndProc as on Windows. */
#include <stdint.h>
#include <mono/metadata/image.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

int PostMessage(void *hwnd, int msg, intptr_t wparam, intptr_t lparam)
{
    static MonoMethod *s_pPostMessage = NULL;
    void *pArgs[4] = { &hwnd, &msg, &wparam, &lparam };

    if (s_pPostMessage == NULL)
    {
        MonoClass *pXplatUI = mono_class_from_name(mono_image_loaded("System.Windows.Forms"), "System.Windows.Forms", "XplatUI");
        s_pPostMessage = mono_class_get_method_from_name(pXplatUI, "PostMessage", 4);
    }
    mono_runtime_invoke(s_pPostMessage, NULL, pArgs, NULL);
    return 1;
}
